/*
 * Maps a flag to a thumb drawable id: true gives ic_thumb_up and false gives ic_thumb_down.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class ThumbIconValueConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? Resource.Drawable.ic_thumb_up : Resource.Drawable.ic_thumb_down;
        }
    }
}
