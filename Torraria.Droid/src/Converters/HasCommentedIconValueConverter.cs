/*
 * Picks the comment icon. With no comment text, meaning null or empty, it shows ic_comment_add,
 * and with any text it shows ic_comment.
 */
using MvvmCross.Converters;
using System.Globalization;
using System;

namespace Torraria.Droid.Converters
{
    public class HasCommentedIconValueConverter : MvxValueConverter<string, int>
    {
        protected override int Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrEmpty(value)
                ? Resource.Drawable.ic_comment_add
                : Resource.Drawable.ic_comment;
        }
    }
}
