/*
 * Binding converter that tells whether a sequence holds fewer items than a long or int parameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MvvmCross.Converters;

namespace Torraria.Core.Converter
{
    public class CountLessThanValueConverter : MvxValueConverter<IEnumerable<object>, bool>
    {
        protected override bool Convert(IEnumerable<object> value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null sequence counts as empty, so it is below any limit and returns true before
            // the parameter is checked.
            if (value == null) return true;

            if (parameter is long countParameter)
            {
                return value != null && value.Count() < countParameter;
            }
            else if (parameter is int countIntParameter)
            {
                return value != null && value.Count() < countIntParameter;
            }

            return false;
        }
    }
}
