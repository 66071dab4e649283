/*
 * Collects a user's rating and free-text feedback together with account, device, app and report
 * context, an optional news article id and title, and crash reporting and push identifiers.
 */
using System;

namespace Torraria.Domain.Models.Account
{
	public class UserRatingFeedback
	{
		public string UserToken { get; set; }
		public string DeviceToken { get; set; }
		public string CompatabilityVersion { get; set; }
		public string EmailAddress { get; set; }
		public string Feedback { get; set; }
		/// <summary>
		/// Rating and PositiveExperienceScore are plain ints with no range enforced here.
		/// </summary>
		public int Rating { get; set; }
		public int PositiveExperienceScore { get; set; }
		public string LicensePlateNumber { get; set; }
		public string ReportType { get; set; }
		public string Os { get; set; }
		public string OsVersion { get; set; }
		public string App { get; set; }
		public string AppVersion { get; set; }
		public string Manufacturer { get; set; }
		public string Edition { get; set; }
		public bool Tablet { get; set; }
		public Guid NewsArticleId { get; set; }
		public string NewsArticleTitle { get; set; }
		public string CrashReportingId { get; set; }
		public string PushChannelToken { get; set; }
		public string CrashlyticsIdentifier { get; set; }
	}
}
