/*
 * Chooses the comment button color. A null or empty string gives PrimaryColorAlpha, and any other
 * text, even whitespace, gives primary_color.
 */
using MvvmCross.Converters;
using System.Globalization;
using System;

namespace Torraria.Droid.Converters
{
    public class CommentButtonColorValueConverter : MvxValueConverter<string, int>
    {
        protected override int Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value))
            {
                return Resource.Color.PrimaryColorAlpha;
            }
            else
            {
                return Resource.Color.primary_color;
            }
        }
    }

}
