/*
 * Purchase-flow events numbered 0 to 12 in order; none are aliases, so near-duplicates such as
 * Paid and PaymentCompleted remain distinct values.
 */
namespace Torraria.Domain.Models.EnvironmentSticker.Tracking
{
    public enum EnvironmentStickerPurchaseEventType
    {
        Begin,
        InvalidDetailsEntered,
        BackendOrderCreationFailed,
        MollieCheckoutStarted,
        PaymentCancelled,
        Paid,
        UploadingImagesFailed,
        Clicked,
        ValidationFailed,
        FailedToUploadImages,
        FailedToSendOrderToBackend,
        SuccessfullySentOrderToBackend,
        PaymentCompleted
    }
}
