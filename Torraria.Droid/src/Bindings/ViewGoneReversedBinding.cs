/*
 * Shows or hides a view based on whether the source has content. True, a non-empty string or a
 * non-empty collection sets the view to Gone. Null, false, an empty string or an empty collection
 * sets it to Visible.
 */
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torraria.Droid.Bindings
{
    public class ViewGoneReversedBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "ViewGoneReversedBinding";
        private readonly View _view;

        public ViewGoneReversedBinding(View view) : base(view)
        {
            _view = view;
        }

        public override void SetValue(object value)
        {
            // Null counts as empty here and makes the view Visible, unlike most bindings in this
            // folder, which ignore null.
            if (value == null)
            {
                _view.Visibility = ViewStates.Visible;
                return;
            }

            switch (value)
            {
                case bool b:
                    _view.Visibility = b ? ViewStates.Gone : ViewStates.Visible;
                    break;
                case string s:
                    _view.Visibility = string.IsNullOrEmpty(s) ? ViewStates.Visible : ViewStates.Gone;
                    break;
                // IEnumerable<object> matches only sequences of reference types through
                // covariance. A List<int>, an int or any other unmatched type falls through every
                // case and leaves the visibility unchanged.
                case IEnumerable<object> collection:
                    // Any() stops after checking the first element, so the whole collection is not
                    // enumerated.
                    _view.Visibility = collection != null && collection.Any() ? ViewStates.Gone : ViewStates.Visible;
                    break;
            }
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
