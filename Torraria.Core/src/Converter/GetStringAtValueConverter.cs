/*
 * Binding converter that returns the string at an int index of a list, or an empty string
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MvvmCross.Converters;

namespace Torraria.Core.Converter
{
    public class GetStringAtValueConverter : MvxValueConverter<IList<string>, string>
    {
        protected override string Convert(IList<string> value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && parameter is int index)
            {
                // A list of three with index 3 fails this check, and so do a null list and a
                // non-int parameter; all of these fall through to the empty string.
                if(value.Count() > index)
                {
                    return value.ElementAt(index);
                }
            }

            return string.Empty;
        }
    }
}
