/*
 * Colors a fault icon with a color resource id: true gives errorRed and false gives
 * blue_interactive_enabled.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class FaultedIconColorValueConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? Resource.Color.errorRed : Resource.Color.blue_interactive_enabled;
        }
    }
}
