/*
 * Returns the element of a sequence at the index given as the binding parameter.
 */
using MvvmCross.Converters;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Torraria.Droid.Converters
{
    public class GetElementAtValueConverter : MvxValueConverter<IEnumerable<object>, object>
    {
        protected override object Convert(IEnumerable<object> value, Type targetType, object parameter, CultureInfo culture)
        {
            // The index may be an int, or a long that is narrowed to int. A null sequence, an
            // out-of-range index or any other parameter type gives null.
            switch (parameter)
            {
                case int i:
                    return value?.ElementAtOrDefault(i);
                case long l:
                    return value?.ElementAtOrDefault((int)l);
                default:
                    return null;
            }
        }
    }
}
