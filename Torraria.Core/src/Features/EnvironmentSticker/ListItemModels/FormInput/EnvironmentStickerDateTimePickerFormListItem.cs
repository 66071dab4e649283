/*
 * Date picker form item that carries an environment sticker input type, so sticker form code can
 * tell which field a date picker belongs to.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using FormInputListItemModels = Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    internal sealed class EnvironmentStickerDateTimePickerFormListItem : FormInputListItemModels.DateFormListItem, IEnvironmentStickerDateTimePickerFormListItem
    {
        private EnvironmentStickerFormInputType _formInputType;
        public EnvironmentStickerFormInputType FormInputType
        {
            get => _formInputType;
            // Returns early when the value is unchanged, so assigning the same type raises no
            // PropertyChanged.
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
