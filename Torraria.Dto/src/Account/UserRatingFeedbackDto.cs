/*
 * Holds one feedback or report submission, each property mapped to a snake_case JSON key by a
 * Newtonsoft attribute. Besides the feedback text and scores, it carries device, operating system,
 * app and push identifiers and a news article reference. String conversion goes through the
 * ToDetailedString extension from Torraria.Dto.Extensions.
 */
using System;
using Torraria.Dto.Extensions;
using Newtonsoft.Json;

namespace Torraria.Dto.Account
{
    public class UserRatingFeedbackDto
    {
        [JsonProperty("feedback")]
        public string Feedback { get; set; }

        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// Rating and PositiveExperienceScore are plain ints, so a missing key leaves them 0;
        /// nothing here limits their range.
        /// </summary>
        [JsonProperty("rating")]
        public int Rating { get; set; }

        [JsonProperty("positive_experience_score")]
        public int PositiveExperienceScore { get; set; }

        [JsonProperty("email_address")]
        public string EmailAddress { get; set; }

        [JsonProperty("user_token")]
        public string UserToken { get; set; }

        [JsonProperty("device_token")]
        public string DeviceToken { get; set; }

        [JsonProperty("compatability_version")]
        public string CompatabilityVersion { get; set; }

        [JsonProperty("report_type")]
        public string ReportType { get; set; }

        [JsonProperty("os")]
        public string Os { get; set; }

        [JsonProperty("os_version")]
        public string OsVersion { get; set; }

        [JsonProperty("app")]
        public string App { get; set; }

        [JsonProperty("app_version")]
        public string AppVersion { get; set; }

        [JsonProperty("manufacturer")]
        public string Manufacturer { get; set; }

        [JsonProperty("edition")]
        public string Edition { get; set; }

        [JsonProperty("tablet")]
        public bool Tablet { get; set; }

        /// <summary>
        /// A non-nullable Guid, so a missing key gives Guid.Empty rather than null.
        /// </summary>
        [JsonProperty("news_article_id")]
        public Guid NewsArticleId { get; set; }

        [JsonProperty("news_article_title")]
        public string NewsArticleTitle { get; set; }

        [JsonProperty("crash_reporting_id")]
        public string CrashReportingId { get; set; }

        [JsonProperty("push_channel_token")]
        public string PushChannelToken { get; set; }

        [JsonProperty("crashlytics_identifier")]
        public string CrashlyticsIdentifier { get; set; }


        /// <summary>
        /// Replaces the default ToString, which would return only the type name.
        /// </summary>
        public override string ToString() => this.ToDetailedString();
    }
}
