/*
 * Picker form item tagged with an environment sticker input type; unlike its sibling items it is
 * not sealed, so subclasses inherit the FormInputType property.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using FormInputListItemModels = Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    internal class EnvironmentStickerPickerFormInputListItem : FormInputListItemModels.PickerFormInputListItem, IEnvironmentStickerPickerFormInputListItem
    {
        private EnvironmentStickerFormInputType _formInputType;
        public EnvironmentStickerFormInputType FormInputType
        {
            get => _formInputType;
            // Raises PropertyChanged only when the assigned type differs from the stored one.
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
