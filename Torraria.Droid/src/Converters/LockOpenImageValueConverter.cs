/*
 * Maps a flag to a lock drawable id: true gives ic_lock_open and false gives ic_lock.
 */
using MvvmCross.Converters;
using System.Globalization;
using System;

namespace Torraria.Droid.Converters
{
    public class LockOpenImageValueConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? Resource.Drawable.ic_lock_open : Resource.Drawable.ic_lock;
        }
    }
}
