/*
 * Binding converter that maps a command to true when it is null, the opposite of the has-command
 * converter.
 */
using System;
using System.Globalization;
using MvvmCross.Commands;
using MvvmCross.Converters;

namespace Torraria.Core.Converter
{
    public class HasNoCommandValueConverter : MvxValueConverter<IMvxCommand, bool>
    {
        protected override bool Convert(IMvxCommand value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null;
        }
    }
}
