/*
 * Binding converter that maps a command to true when it is non-null and to false when it is null.
 */
using System;
using System.Globalization;
using MvvmCross.Commands;
using MvvmCross.Converters;

namespace Torraria.Core.Converter
{
    public class HasCommandValueConverter : MvxValueConverter<IMvxCommand, bool>
    {
        protected override bool Convert(IMvxCommand value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }
    }
}
