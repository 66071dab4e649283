/*
 * Chooses the password field's eye icon from a flag using the lock drawables: true gives
 * ic_lock_open and false gives ic_lock.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class PasswordFormInputEyeVisibilityValueConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? Resource.Drawable.ic_lock_open : Resource.Drawable.ic_lock;
        }
    }

}
