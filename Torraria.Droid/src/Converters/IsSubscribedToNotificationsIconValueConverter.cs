using MvvmCross.Converters;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class IsSubscribedToNotificationsIconValueConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            // True selects TorrariaTransparent. False selects TorrariaDarkAlpha, the same icon
            // used for unknown push types.
            return value
                ? Resource.Drawable.TorrariaTransparent
                : Resource.Drawable.TorrariaDarkAlpha;
        }
    }
}
