/*
 * Result returned when the form fill view closes. PurchasedSuccessfully is true only after a
 * completed payment.
 */
namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFill
{
    public sealed class EnvironmentStickerFormFillViewModelResponse
    {
        public bool PurchasedSuccessfully { get; set; }
    }
}
