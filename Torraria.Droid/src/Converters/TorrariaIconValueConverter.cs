using Torraria.Droid.Helpers;
using MvvmCross.Converters;
using Torraria.Dto;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class TorrariaIconValueConverter : MvxValueConverter<TorrariaIcon, int>
    {
        protected override int Convert(TorrariaIcon value, Type targetType, object parameter, CultureInfo culture)
        {
            // The mapping from TorrariaIcon to a drawable id lives in IconHelper.GetTorrariaIcon.
            return IconHelper.GetTorrariaIcon(value);
        }
    }
}
