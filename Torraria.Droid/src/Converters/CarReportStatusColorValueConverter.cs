/*
 * Maps a car report status to a resource id for binding. Fault gives a color id, while Last and
 * PendingFault give gradient drawable ids.
 */
using MvvmCross.Converters;
using Torraria.Core.Extensions;
using Torraria.Domain.Models;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class CarReportStatusColorValueConverter : MvxValueConverter<CarReportStatusType, int>
    {
        protected override int Convert(CarReportStatusType value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the three listed statuses are handled. Any other value throws
            // NotImplementedException naming this converter and the value, so each new status
            // needs a case here.
            switch (value)
            {
                case CarReportStatusType.Fault:
                    return Resource.Color.blue_interactive_enabled;
                case CarReportStatusType.Last:
                    return Resource.Drawable.gradient_box_grey_background;
                case CarReportStatusType.PendingFault:
                    return Resource.Drawable.gradient_box_red_background;
                default:
                    throw new NotImplementedException($"{nameof(CarReportStatusColorValueConverter)} Does not implement type {value}.");
            }
        }
    }
}
