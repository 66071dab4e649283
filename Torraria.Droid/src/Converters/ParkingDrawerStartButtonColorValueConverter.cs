/*
 * Maps a boolean to a color resource ID for the parking drawer start button: true gives the error
 * color, false white.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Torraria.Droid.Converters
{
    public class ParkingDrawerStartButtonColorValueConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? Resource.Color.TextError : Resource.Color.White;
        }
    }
}
