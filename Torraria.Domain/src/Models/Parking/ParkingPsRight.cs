/*
 * Data of one parking session with vehicle, coordinates, times, cost and status; ParkingSummary
 * extends it with a state and a spot.
 */
using System;

namespace Torraria.Domain.Models.Parking
{
    public class ParkingPsRight
    {
        /// <summary>
        /// C#/Android equivalent to _id who returns guid id
        /// </summary>
        public Guid PsRightId { get; set; }

        public int Id { get; set; }

        public int VehicleId { get; set; }

        public string LicensePlate { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public int SellingPointId { get; set; }

        public DateTime StartTime { get; set; }

        /// <summary>
        /// EndTime and Amount are nullable, so missing values read as null rather than as defaults.
        /// </summary>
        public DateTime? EndTime { get; set; }

        public decimal? Amount { get; set; }

        public string Status { get; set; }

        public string Location { get; set; }


        public int Duration { get; set; }

        /// <summary>
        /// Whole cents, so 150 stands for 1.50.
        /// </summary>
        public int FeeWithVatInCents { get; set; }
    }
}
