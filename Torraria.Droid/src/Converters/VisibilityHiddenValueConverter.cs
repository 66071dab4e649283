/*
 * Returns Invisible for true and Visible for false. Unlike Gone, an invisible view still takes up
 * its space in the layout.
 */
using Android.Views;
using MvvmCross.Converters;
using System.Globalization;
using System;

namespace Torraria.Droid.Converters
{
    public class VisibilityHiddenValueConverter : MvxValueConverter<bool, ViewStates>
    {
        protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? ViewStates.Invisible : ViewStates.Visible;
        }
    }

}
