/*
 * Date helpers for notification text and for converting UTC values to the device's local time.
 */
using System;
using Torraria.Core.Localization;
using Torraria.Core.Localization.Translations;

namespace Torraria.Core.Extensions
{
    public static class DateTimeExtensions
    {
        public static string ToNotificationDateTimeString(this DateTime dateTime)
        {
            string formattedDate = dateTime.AsString();

            return formattedDate;
        }

        public static DateTime UtcToLocalTime(this DateTime utcDateTime)
        {
            // SpecifyKind relabels the kind without changing the ticks, so ToLocalTime treats even
            // Local or Unspecified inputs as UTC.
            var utcDateTimeKind = DateTime.SpecifyKind(utcDateTime, DateTimeKind.Utc);
            return utcDateTimeKind.ToLocalTime();
        }
    }
}
