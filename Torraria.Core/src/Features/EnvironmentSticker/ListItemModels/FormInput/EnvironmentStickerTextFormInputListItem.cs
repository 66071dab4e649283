/*
 * Text form item tagged with an environment sticker input type; the factory uses it for every
 * name, address and contact field of the order form.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using FormInputListItemModels = Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    internal sealed class
        EnvironmentStickerTextFormInputListItem : FormInputListItemModels.TextFormInputListItem,
            IEnvironmentStickerTextFormInputListItem
    {
        private EnvironmentStickerFormInputType _formInputType;
        public EnvironmentStickerFormInputType FormInputType
        {
            get => _formInputType;
            // Equal values return early, so assigning the same type again does not notify
            // bindings.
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
