/*
 * Picks a text color resource id for a car report section type, with an alpha variant chosen by
 * the binding parameter.
 */
using MvvmCross.Converters;
using Torraria.Dto.CarReports;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class CarReportSectionTextColorValueConverter : MvxValueConverter<CarReportSectionType, int?>
    {
        protected override int? Convert(CarReportSectionType value, Type targetType, object parameter, CultureInfo culture)
        {
            var alphaColor = false;
            // Any bool parameter turns on the alpha variant, and false does the same as true. A
            // null parameter or one of another type leaves it off.
            switch (parameter)
            {
                case bool b:
                    alphaColor = true;
                    break;
            }

            // Heating always returns device_red and ignores the alpha choice. All other types get
            // primary_text_color or its alpha form.
            switch (value)
            {
                case CarReportSectionType.Water:
                    break;
                case CarReportSectionType.Heating:
                    return Resource.Color.device_red;
                default:
                    break;
            }
            return (alphaColor ? Resource.Color.PrimaryTextColorAlpha : Resource.Color.primary_text_color);
        }
    }
}
