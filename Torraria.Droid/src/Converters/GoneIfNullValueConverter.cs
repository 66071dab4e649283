/*
 * Returns Gone for a null or empty string and Visible for any other text, whitespace included.
 */
using Android.Views;
using MvvmCross.Converters;
using System.Globalization;
using System;

namespace Torraria.Droid.Converters
{
    public class GoneIfNullValueConverter : MvxValueConverter<string, ViewStates>
    {
        protected override ViewStates Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrEmpty(value)
                ? ViewStates.Gone
                : ViewStates.Visible;
        }
    }

}
