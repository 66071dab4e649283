using MvvmCross.Converters;
using System.Globalization;
using System;

namespace Torraria.Droid.Converters
{
    public class PushNotificationIconTypeValueConverter : MvxValueConverter<string, int>
    {
        protected override int Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // Keys match exactly and case-sensitively. Both Apk keys share the build icon. Any
            // other string, including null, falls back to TorrariaDarkAlpha.
            switch (value)
            {
                case "Apk":
                case "Apk_Profile_Notification":
                    return Resource.Drawable.ic_build;
                case "Premium_Purchase":
                    return Resource.Drawable.technical_illustrations_clothes;
                case "Tco_Purchase":
                    return Resource.Drawable.ic_currency_euro;
                case "Kilometer_Check_Purchase":
                    return Resource.Drawable.technical_illustrations_kilometer_check_outdated_purchasable;
                default:
                    return Resource.Drawable.TorrariaDarkAlpha;
            }
        }
    }
}
