/*
 * Base for tracking events about starting a parking session: subclasses supply the id, and this
 * class builds the parameters from the event type and an optional failure reason.
 */
using System.Collections.Generic;
using Torraria.Domain.EventTracking.Helpers;

namespace Torraria.Domain.EventTracking.Contracts
{
    public abstract class StartParkingEvent : TrackingEvent
    {
        protected readonly StartParkingEventType ParkingStartEventType;

        private readonly string _failureReason;

        public StartParkingEvent(StartParkingEventType parkingStartEventType)
        {
            ParkingStartEventType = parkingStartEventType;
        }
        
        public StartParkingEvent(StartParkingEventType paymentEventType, string failureReason) : this(paymentEventType)
        {
            _failureReason = failureReason;
        }

        /// <summary>
        /// Rebuilt on every read: only the failed type yields a dictionary, with the reason under
        /// "failure", which is null if the one-argument constructor was used; every other type
        /// yields null.
        /// </summary>
        public override Dictionary<string, object> Parameters => GetParameters();

        private Dictionary<string, object> GetParameters() => ParkingStartEventType switch
        {
            StartParkingEventType.failed => new Dictionary<string, object>()
            {
                { "failure", _failureReason },
            },
            _ => null
        };
    }
}
