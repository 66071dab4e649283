/*
 * One-way binding that shows a view or hides it as Gone, based on several kinds of bound value.
 * Null hides the view and a bool maps directly. A string shows it only when non-empty, and a
 * sequence only when it has at least one element. Other types leave visibility unchanged.
 */
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torraria.Droid.Bindings
{
    public class ViewGoneBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "ViewGoneBinding";
        private readonly View _view;

        public ViewGoneBinding(View view) : base(view)
        {
            _view = view;
        }

        public override void SetValue(object value)
        {
            if (value == null)
            {
                _view.Visibility = ViewStates.Gone;
            }
            else if (value is bool boolValue)
            {
                _view.Visibility = boolValue ? ViewStates.Visible : ViewStates.Gone;
            }
            else if (value is string stringValue)
            {
                _view.Visibility = string.IsNullOrEmpty(stringValue) ? ViewStates.Gone : ViewStates.Visible;
            }
            else if (value is IEnumerable<object> enumValue)
            {
                _view.Visibility = (enumValue != null && enumValue.Any()) ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
