/*
 * Formats a notification timestamp for display through the ToNotificationDateTimeString extension,
 * which defines the format.
 */
using MvvmCross.Converters;
using Torraria.Core.Extensions;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class NotificationDateValueConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToNotificationDateTimeString();
        }
    }
}
