/*
 * Requests a leads report over an optional date range, with recipients given as one Emails string
 * rather than a list.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public sealed class SendAutomarktLeadsReportRequestDto : FunctionRequestDto
    {
        [JsonProperty("start_date")]
        public DateTime? StartDate { get; set; }

        [JsonProperty("end_date")]
        public DateTime? EndDate { get; set; }

        [JsonProperty("emails")]
        public string Emails { get; set; }
    }
}
