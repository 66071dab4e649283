/*
 * Tests whether the bound integer is at least the threshold given as the binding parameter.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class ValueGreaterOrEqualValueConverter : MvxValueConverter<int, bool>
    {
        protected override bool Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            // The threshold may be an int, a long or a numeric string, and a non-numeric string
            // throws. A null parameter or one of any other type gives false. Example: value 5 with
            // "3" gives true.
            switch (parameter)
            {
                case int i:
                    return value >= i;
                case string s:
                    return value >= int.Parse(s);
                case long l:
                    return value >= l;
                default:
                    return false;
            }
        }
    }
}
