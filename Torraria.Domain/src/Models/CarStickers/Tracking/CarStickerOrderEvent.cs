/*
 * Tracking event for car sticker orders. Its TrackingId is built from the event type fixed at
 * construction.
 */
using Torraria.Domain.EventTracking.Contracts;

namespace Torraria.Domain.Models.CarStickers.Tracking
{
    public class CarStickerOrderEvent : TrackingEvent
    {
        public CarStickerOrderEvent(CarStickerOrderEventType carStickerOrderEventType)
        {
            _carStickerOrderEventType = carStickerOrderEventType;
        }

        /// <summary>
        /// Interpolation formats the enum by member name, so each event type yields a distinct
        /// identifier.
        /// </summary>
        public override string TrackingId => $"car_sticker_order_{_carStickerOrderEventType}";

        private readonly CarStickerOrderEventType _carStickerOrderEventType;
    }
}
