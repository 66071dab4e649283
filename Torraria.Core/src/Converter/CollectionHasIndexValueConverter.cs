/*
 * Binding converter that reports whether a list is long enough to contain the index given as an
 * int parameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MvvmCross.Converters;

namespace Torraria.Core.Converter
{
    public class CollectionHasIndexValueConverter : MvxValueConverter<IList<object>, bool>
    {
        protected override bool Convert(IList<object> value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is int index)
            {
                // Index 2 on a three-item list gives 2 <= 2, which is true; a parameter that is
                // not an int falls through to false.
                return value != null && index <= value.Count() - 1;
            }

            return false;
        }
    }
}
