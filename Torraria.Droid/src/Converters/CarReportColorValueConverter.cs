/*
 * Maps a flag to a color resource id for binding: true gives blue_interactive_enabled and false
 * gives device_red.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class CarReportColorValueConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? Resource.Color.blue_interactive_enabled : Resource.Color.device_red;
        }
    }
}
