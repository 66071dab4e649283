/*
 * Binding converter that tells whether a sequence holds more items than a long parameter allows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MvvmCross.Converters;

namespace Torraria.Core.Converter
{
    public class CountGreaterThanValueConverter : MvxValueConverter<IEnumerable<object>, bool>
    {
        protected override bool Convert(IEnumerable<object> value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed long matches this pattern; an int parameter such as 3 fails it and
            // returns false.
            if(parameter is long countParameter)
            {
                return value != null && value.Count() > countParameter;
            }

            return false;
        }
    }
}
