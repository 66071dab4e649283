/*
 * Maps a car report status to an icon color resource id. Fault and Last share
 * blue_interactive_enabled, and PendingFault uses primary_text_color.
 */
using MvvmCross.Converters;
using Torraria.Domain.Models;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class CarReportStatusIconColorValueConverter : MvxValueConverter<CarReportStatusType, int>
    {
        protected override int Convert(CarReportStatusType value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unlisted statuses throw NotImplementedException instead of falling back to a default
            // color, so each new status needs its own case.
            switch (value)
            {
                case CarReportStatusType.Fault:
                    return Resource.Color.blue_interactive_enabled;
                case CarReportStatusType.PendingFault:
                    return Resource.Color.primary_text_color;
                case CarReportStatusType.Last:
                    return Resource.Color.blue_interactive_enabled;
                default:
                    throw new NotImplementedException($"{nameof(CarReportStatusIconColorValueConverter)} Does not implement type {value}.");
            }
        }
    }
}
