/*
 * One-way binding that toggles a view between Visible and Invisible; Invisible hides the view but
 * keeps its layout space. A bool maps directly, and a string makes the view visible when
 * non-empty. Null and other types leave visibility as it is.
 */
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;

namespace Torraria.Droid.Bindings
{
    public class ViewVisibleBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "ViewVisibleBinding";
        private readonly View _view;

        public ViewVisibleBinding(View view) : base(view)
        {
            _view = view;
        }

        public override void SetValue(object value)
        {
            if (value is bool boolValue)
            {
                _view.Visibility = boolValue ? ViewStates.Visible : ViewStates.Invisible;
            }
            else if (value is string stringValue)
            {
                _view.Visibility = string.IsNullOrEmpty(stringValue) ? ViewStates.Invisible : ViewStates.Visible;
            }
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
