/*
 * Picks a background drawable id: true gives gradient_box_red_background and false gives
 * gradient_box_grey_background.
 */
using MvvmCross.Converters;
using System.Globalization;
using System;

namespace Torraria.Droid.Converters
{
    public class GradientBackgroundValueConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? Resource.Drawable.gradient_box_red_background : Resource.Drawable.gradient_box_grey_background;
        }
    }
}
