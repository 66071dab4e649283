using MvvmCross.Converters;
using Torraria.Dto;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class HasIconValueConverter : MvxValueConverter<TorrariaIcon, bool>
    {
        protected override bool Convert(TorrariaIcon value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only TorrariaIcon.None counts as having no icon. Every other value gives true.
            return value != TorrariaIcon.None;
        }
    }
}
