/*
 * Deserializes one calculation entry of a parking right: the applied regulation, the time span it
 * covered and the amount and VAT fractions.
 */
namespace Torraria.Dto.Parking.UluDtos
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// Holds response data from the API
    /// </summary>
    public class UluPsRightSpecificCalcDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// An int that references a parking right, matching the int type of UluPsRightDto.Id.
        /// </summary>
        [JsonProperty("ps_right_id")]
        public int PsRightId { get; set; }

        [JsonProperty("regulation_id")]
        public string RegulationId { get; set; }

        [JsonProperty("start_time_applied")]
        public DateTime StartTimeApplied { get; set; }

        [JsonProperty("end_time_applied")]
        public DateTime EndTimeApplied { get; set; }

        /// <summary>
        /// Both fractions stay as strings, and this class does no numeric parsing.
        /// </summary>
        [JsonProperty("amount_fraction")]
        public string AmountFraction { get; set; }

        [JsonProperty("vat_amount_fraction")]
        public string VatAmountFraction { get; set; }

        /// <summary>
        /// The "deprecated" key is a plain bool that reads false when the key is absent.
        /// </summary>
        [JsonProperty("deprecated")]
        public bool Deprecated { get; set; }
    }
}
