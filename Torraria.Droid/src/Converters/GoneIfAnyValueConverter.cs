/*
 * Returns Gone when the bound sequence has at least one element and Visible when it is null or
 * empty. Any stops at the first element it finds.
 */
using Android.Views;
using MvvmCross.Converters;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Torraria.Droid.Converters
{
    public class GoneIfAnyValueConverter : MvxValueConverter<IEnumerable<object>, ViewStates>
    {
        protected override ViewStates Convert(IEnumerable<object> value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.Any()
                ? ViewStates.Gone
                : ViewStates.Visible;
        }
    }

}
