/*
 * Describes a spot's area, usage and schedule. The text fields come as strings, while time_frame
 * lists each ParkingSpotTimesAndPricesDto entry.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking.UluDtos
{
    public class UluParkingSpotAreaDto
    {
        [JsonProperty("ps_area_manager_id")]
        public int PsAreaManagerId { get; set; }

        [JsonProperty("area_id")]
        public string AreaId { get; set; }

        [JsonProperty("area_desc")]
        public string AreaDesc { get; set; }

        /// <summary>
        /// The start date stays a raw string, not a DateTime, so parse it before comparing.
        /// </summary>
        [JsonProperty("start_area_date")]
        public string StartAreaDate { get; set; }

        [JsonProperty("usage_id")]
        public string UsageId { get; set; }

        [JsonProperty("usage_desc")]
        public string UsageDesc { get; set; }

        [JsonProperty("schedule")]
        public string Schedule { get; set; }

        [JsonProperty("additional_schedule_information")]
        public string AdditionalScheduleInformation { get; set; }

	    /// <summary>
	    /// Null when the key is missing, so check it before iterating.
	    /// </summary>
	    [JsonProperty("time_frame")]
	    public List<ParkingSpotTimesAndPricesDto> ParkingSpotTimesAndPrices { get; set; }
    }
}
