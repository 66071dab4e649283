/*
 * Running parking session built on ParkingPsRight, adding a per-instance Guid, a state, the spot
 * and the elapsed time.
 */
using System;

namespace Torraria.Domain.Models.Parking
{
    public class ParkingSummary : ParkingPsRight
    {
        public Guid ID { get; } = Guid.NewGuid();

        public ParkingState ParkingState { get; set; }

        public ParkingSpot ParkingSpot { get; set; }

        public double CurrentTotalTimeParked => GetTimeParked(DateTime.UtcNow);

        public void Start()
        {
            // Only the state changes; StartTime is left as it was.
            ParkingState = ParkingState.Parked;
        }

        private double GetTimeParked(DateTime dateTime)
        {
            // Seconds from StartTime to the given time: StartTime 10:00 and now 10:05 UTC give
            // 300.
            return dateTime.Subtract(StartTime).TotalSeconds;
        }
    }
}
