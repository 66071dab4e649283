/*
 * Maps a boolean to a drawable resource ID for the parking drawer start button: true shows the
 * stop icon, false the parking icon.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Torraria.Droid.Converters
{
    public class ParkingDrawerStartButtonImageStateValueConverter : MvxValueConverter<bool, int> 
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? Resource.Drawable.ic_stop_white_24dp : Resource.Drawable.ic_local_parking_24px;
        }
    }
}
