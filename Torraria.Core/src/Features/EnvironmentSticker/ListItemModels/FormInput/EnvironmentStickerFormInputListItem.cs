/*
 * Generic form input item tagged with an environment sticker input type; the setter notifies
 * bindings only when the value actually changes.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using MvvmCross.ViewModels;
using FormInputListItemModels = Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    internal sealed class EnvironmentStickerFormInputListItem : FormInputListItemModels.FormInputListItem,
        IEnvironmentStickerFormInputListItem
    {
        private EnvironmentStickerFormInputType _formInputType;
        public EnvironmentStickerFormInputType FormInputType
        {
            get => _formInputType;
            // Comparing first means that assigning the current value again raises no
            // PropertyChanged event.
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
