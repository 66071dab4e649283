/*
 * Maps an Icon value to a drawable resource id by handing it entirely to IconHelper.GetIcon, so
 * the mapping lives there.
 */
using Torraria.Droid.Helpers;
using MvvmCross.Converters;
using System;
using System.Globalization;
using Torraria.Domain.Models;

namespace Torraria.Droid.Converters
{
    public class IconToImageValueConverter : MvxValueConverter<Icon, int>
    {
        protected override int Convert(Icon value, Type targetType, object parameter, CultureInfo culture)
        {
            return IconHelper.GetIcon(value);
        }
    }
}
