/*
 * Colors the lists button. A null or empty sequence gives PrimaryColorAlpha, and a sequence with
 * any element gives primary_color.
 */
using MvvmCross.Converters;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System;

namespace Torraria.Droid.Converters
{
    public class ListsButtonColorValueConverter : MvxValueConverter<IEnumerable<object>, int>
    {
        protected override int Convert(IEnumerable<object> value, Type targetType, object parameter, CultureInfo culture)
        {
            // Count walks the whole sequence just to test for emptiness, so a lazy source is
            // enumerated in full on each conversion.
            if (value == null || value.Count() == 0)
            {
                return Resource.Color.PrimaryColorAlpha;
            }
            else
            {
                return Resource.Color.primary_color;
            }
        }
    }
}
