/*
 * Description form item that carries an environment sticker input type, so a description can be
 * identified by input type in the same list as the other sticker form items.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using FormInputListItemModels = Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    internal sealed class EnvironmentStickerDescriptionFormInputListItem : FormInputListItemModels.DescriptionFormInputListItem, IEnvironmentStickerDescriptionFormInputListItem
    {
        /// <summary>
        /// The description text goes straight to the base constructor, and FormInputType keeps the
        /// enum's default value until it is set.
        /// </summary>
        public EnvironmentStickerDescriptionFormInputListItem(string description) : base(description)
        {
        }
        private EnvironmentStickerFormInputType _formInputType;
        public EnvironmentStickerFormInputType FormInputType
        {
            get => _formInputType;
            set
            {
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
