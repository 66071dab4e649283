/*
 * Receipt of a parking session with the same identity, time, cost and status fields as
 * ParkingPsRight but without coordinates; it does not derive from that class.
 */
using System;

namespace Torraria.Domain.Models.Parking
{
    public class ParkingReceipt
    {
        /// <summary>
        /// C#/Android equivalent to `_id` who returns `guid` id
        /// </summary>
        public Guid PsRightId { get; set; }
        public int Id { get; set; }
        public int VehicleId { get; set; }
        public string LicensePlate { get; set; }
        public int SellingPointId { get; set; }
        public DateTime StartTime { get; set; }
        /// <summary>
        /// Nullable, so a receipt without an end time holds null here.
        /// </summary>
        public DateTime? EndTime { get; set; }
        public decimal? Amount { get; set; }

        public string Status { get; set; }

        public string Location { get; set; }

        public int Duration { get; set; }
        public int FeeWithVatInCents { get; set; }
    }
}
