/*
 * Picks a color resource id for a car report section type and returns it as a nullable int for the
 * binding.
 */
using MvvmCross.Converters;
using Torraria.Dto.CarReports;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class CarReportSectionColorValueConverter : MvxValueConverter<CarReportSectionType, int?>
    {
        protected override int? Convert(CarReportSectionType value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Heating gets device_red. Water and every other type fall out of the switch to
            // blue_interactive_enabled, so the result is never null.
            switch (value)
            {
                case CarReportSectionType.Water:
                    break;
                case CarReportSectionType.Heating:
                    return Resource.Color.device_red;
                default:
                    break;
            }
            return Resource.Color.blue_interactive_enabled;
        }
    }
}
