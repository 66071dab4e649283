/*
 * One-way binding that applies an integer Android resource id from the view model as the view's
 * background. Null values, values that are not integers and non-positive values leave the current
 * background as it is.
 */
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;

namespace Torraria.Droid.Bindings
{
    public class BackgroundResourceBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "Background";
        private readonly View _view;

        public BackgroundResourceBinding(View view) : base(view)
        {
            _view = view;
        }

        public override void SetValue(object value)
        {
            if (value == null)
                return;

            // Only ids above zero pass, so a bound 0 never reaches SetBackgroundResource.
            if (value is int intValue && intValue > 0)
            {
                _view.SetBackgroundResource(intValue);
            }
        }

        public override Type TargetType => typeof(int);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
