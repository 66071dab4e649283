/*
 * Maps a car report status to a text color resource id, with an optional alpha variant that
 * applies to Fault only.
 */
using MvvmCross.Converters;
using Torraria.Domain.Models;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class CarReportStatusTextColorValueConverter : MvxValueConverter<CarReportStatusType, int>
    {
        protected override int Convert(CarReportStatusType value, Type targetType, object parameter, CultureInfo culture)
        {
            var alphaColor = false;
            // Only a long parameter is read, and any nonzero value turns alpha on. An int, bool or
            // string parameter leaves it off. Example: parameter 1L with Fault gives
            // PrimaryTextColorAlpha.
            switch (parameter)
            {
                case long l:
                    alphaColor = l != 0;
                    break;
            }

            switch (value)
            {
                case CarReportStatusType.Fault:
                    return alphaColor ? Resource.Color.PrimaryTextColorAlpha : Resource.Color.primary_text_color;
                // PendingFault and Last ignore the parameter, and unlisted statuses throw.
                case CarReportStatusType.PendingFault:
                case CarReportStatusType.Last:
                    return Resource.Color.primary_text_color;
                default:
                    throw new NotImplementedException($"{nameof(CarReportStatusTextColorValueConverter)} Does not implement type {value}.");
            }
        }
    }
}
