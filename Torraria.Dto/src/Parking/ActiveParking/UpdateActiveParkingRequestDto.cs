namespace Torraria.Dto.Parking.ActiveParking
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// Used for API requests to update the active parking information
    /// </summary>
    public class UpdateActiveParkingRequestDto
    {
        /// <summary>
        /// A missing value deserializes as 0.
        /// </summary>
        [JsonProperty("notification_interval_in_minutes")]
        public int NotificationIntervalInMinutes { get; set; }

        /// <summary>
        /// Null means no automatic stop date is sent.
        /// </summary>
        [JsonProperty("automatically_stop_parking_date")]
        public DateTime? AutomaticallyStopParkingDate { get; set; }
    }
}
