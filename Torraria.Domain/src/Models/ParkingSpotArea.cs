/*
 * Area details for a parking spot; every field but the manager id is a string, including the start
 * date, so dates and schedules need parsing.
 */
namespace Torraria.Domain.Models
{
    public class ParkingSpotArea
    {
        public int PsAreaManagerId { get; set; }

        public string AreaId { get; set; }

        public string AreaDesc { get; set; }

        public string StartAreaDate { get; set; }

        public string UsageId { get; set; }

        public string UsageDesc { get; set; }

        public string Schedule { get; set; }

        public string AdditionalScheduleInformation { get; set; }
    }
}
