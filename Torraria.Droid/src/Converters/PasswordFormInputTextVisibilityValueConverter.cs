/*
 * Sets the input type of a password field from a flag that says whether the password is shown.
 */
using Android.Text;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class PasswordFormInputTextVisibilityValueConverter : MvxValueConverter<bool, InputTypes>
    {
        protected override InputTypes Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            // The conditional binds more loosely than the | operator. So false gives ClassText
            // with TextVariationPassword, while true gives TextVariationVisiblePassword alone.
            return value ? InputTypes.TextVariationVisiblePassword : InputTypes.TextVariationPassword | InputTypes.ClassText;
        }
    }
}
