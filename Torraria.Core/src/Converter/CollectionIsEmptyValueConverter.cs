/*
 * Binding converter that yields true when the bound sequence is null or has no items, the opposite
 * of the not-empty converter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MvvmCross.Converters;

namespace Torraria.Core.Converter
{
    public class CollectionIsEmptyValueConverter : MvxValueConverter<IEnumerable<object>, bool>
    {
        protected override bool Convert(IEnumerable<object> value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null || !value.Any();
        }
    }
}
