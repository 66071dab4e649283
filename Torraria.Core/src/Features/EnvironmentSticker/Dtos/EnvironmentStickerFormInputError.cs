/*
 * Plain mutable holder that links an error message to the form input type and the property name it
 * belongs to.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Core.Features.EnvironmentSticker.Dtos
{
    public sealed class EnvironmentStickerFormInputError
    {
        public EnvironmentStickerFormInputType FormInputType { get; set; }
        public string PropertyName { get; set; }
        public string ErrorMessage { get; set; }
    }
}
