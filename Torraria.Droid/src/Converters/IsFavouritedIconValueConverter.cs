/*
 * Picks the heart drawable id for a favourite flag: true gives ic_heart and false gives
 * ic_heart_empty.
 */
using MvvmCross.Converters;
using System.Globalization;
using System;

namespace Torraria.Droid.Converters
{
    public class IsFavouritedIconValueConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value
                ? Resource.Drawable.ic_heart
                : Resource.Drawable.ic_heart_empty;
        }
    }
}
