/*
 * Tracking event for environment sticker purchases. The type passed to the constructor is kept
 * read-only and alone determines the TrackingId.
 */
using Torraria.Domain.EventTracking.Contracts;

namespace Torraria.Domain.Models.EnvironmentSticker.Tracking
{
    public sealed class EnvironmentStickerPurchaseEvent : TrackingEvent
    {
        public EnvironmentStickerPurchaseEvent(EnvironmentStickerPurchaseEventType environmentStickerPurchaseEventType)
        {
            _environmentStickerPurchaseEventType = environmentStickerPurchaseEventType;
        }

        /// <summary>
        /// Gives the prefix environment_sticker_purchase_ followed by the enum value's formatted
        /// name.
        /// </summary>
        public override string TrackingId => $"environment_sticker_purchase_{_environmentStickerPurchaseEventType}";

        private readonly EnvironmentStickerPurchaseEventType _environmentStickerPurchaseEventType;
    }
}
