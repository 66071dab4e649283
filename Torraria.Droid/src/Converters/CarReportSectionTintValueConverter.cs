/*
 * Chooses a tint color resource id for a car report section type. Heating gives device_red, and
 * every other type gets a primary text color.
 */
using MvvmCross.Converters;
using Torraria.Dto.CarReports;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class CarReportSectionTintValueConverter : MvxValueConverter<CarReportSectionType, int?>
    {
        protected override int? Convert(CarReportSectionType value, Type targetType, object parameter, CultureInfo culture)
        {
            var alphaColor = false;
            // A bool parameter of either value selects PrimaryTextColorAlpha for types other than
            // Heating. Any other parameter, null included, selects primary_text_color.
            switch (parameter)
            {
                case bool b:
                    alphaColor = true;
                    break;
            }

            switch (value)
            {
                case CarReportSectionType.Water:
                    break;
                case CarReportSectionType.Heating:
                    return Resource.Color.device_red;
                default:
                    break;
            }
            return alphaColor ? Resource.Color.PrimaryTextColorAlpha : Resource.Color.primary_text_color;
        }
    }
}
