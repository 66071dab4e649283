/*
 * One-way binding that hides a view completely (Gone, so it takes no layout space) when the bound
 * string is null or empty, and shows it otherwise. Values of any other type leave visibility
 * unchanged.
 */
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;

namespace Torraria.Droid.Bindings
{
    public class GoneIfStringEmptyBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "GoneIfStringEmptyBinding";
        private readonly View _view;

        public GoneIfStringEmptyBinding(View view) : base(view)
        {
            _view = view;
        }

        public override void SetValue(object value)
        {
            // Null is tested on its own because a null value never matches the string pattern
            // below.
            if (value == null)
            {
                _view.Visibility = ViewStates.Gone;
            }
            else if (value is string stringValue)
            {
                _view.Visibility = string.IsNullOrEmpty(stringValue) ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
