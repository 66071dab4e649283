/*
 * A form row for one checkmark point, with a fixed description and point type. Its form input type
 * can be changed after creation, and bound views are notified.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    internal sealed class EnvironmentStickerCheckmarkPointFormInputListItem : FormInputListItem, IEnvironmentStickerCheckmarkPointFormInputListItem
    {
        private EnvironmentStickerFormInputType _formInputType;

        /// <summary>
        /// The description and point type are fixed here; only FormInputType can change afterwards.
        /// </summary>
        public EnvironmentStickerCheckmarkPointFormInputListItem(string description, EnvironmentStickerCheckmarkPointType checkmarkPointType)
        {
            Description = description;
            CheckmarkPointType = checkmarkPointType;
        }

        public EnvironmentStickerCheckmarkPointType CheckmarkPointType { get; }
        public string Description { get; }

        public EnvironmentStickerFormInputType FormInputType
        {
            get => _formInputType;
            set
            {
                // Assigning the current value raises no notification.
                if (_formInputType == value)
                {
                    return;
                }

                _formInputType = value;
                RaisePropertyChanged(() => FormInputType);
            }
        }
    }
}
