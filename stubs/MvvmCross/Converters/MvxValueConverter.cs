// Stand-in for MvvmCross (not served here): value converters that bindings run between a view model property and a
// view. A value of the wrong type for a typed converter gives MvxBindingConstant.UnsetValue (the binding then leaves
// the view as it is).
using System;
using System.Globalization;

namespace MvvmCross.Converters
{
    public static class MvxBindingConstant
    {
        public static readonly object UnsetValue = new object();
    }

    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => Fits<TFrom>(value) ? Convert((TFrom)value, targetType, parameter, culture) : MvxBindingConstant.UnsetValue;

        object IMvxValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => Fits<TTo>(value) ? ConvertBack((TTo)value, targetType, parameter, culture) : MvxBindingConstant.UnsetValue;

        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotImplementedException($"{GetType().Name} does not convert");

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotImplementedException($"{GetType().Name} does not convert back");

        private static bool Fits<T>(object value) => value is T || (value == null && default(T) == null);
    }
}
