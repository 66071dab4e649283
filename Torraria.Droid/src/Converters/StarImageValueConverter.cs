/*
 * Chooses a star drawable for one star in a rating row. The bound value is the rating and the
 * parameter is the star's position.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class StarImageValueConverter : MvxValueConverter<int, int>
    {
        protected override int Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            int GetStarBackground(int star) => value >= star ? Resource.Drawable.ic_star : Resource.Drawable.ic_star_gray;

            // Example: rating 3 gives ic_star at positions 1 to 3 and ic_star_gray at 4 and 5. A
            // missing parameter, or one that is not an int or a long, always gives gray.
            switch (parameter)
            {
                case int i:
                    return GetStarBackground(i);
                case long l:
                    return GetStarBackground((int)l);
                default:
                    return Resource.Drawable.ic_star_gray;
            }
        }
    }
}
