/*
 * Sets a TextView's text colour from either a colour resource id or a Color value. Ids are
 * resolved through ContextCompat against the activity that CrossCurrentActivity reports as
 * current.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using AndroidX.Core.Content;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using Plugin.CurrentActivity;

namespace Torraria.Droid.Bindings
{
    public class TextColorBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "TextColor";
        private readonly TextView _textView;

        public TextColorBinding(TextView view) : base(view)
        {
            _textView = view;
        }

        public override void SetValue(object value)
        {
            if (value == null)
            {
                return;
            }

            // Ids must be above 0. A value of 0 or a negative int also fails the Color check
            // below, so the text colour is left unchanged.
            if (value is int valueResId && valueResId > 0)
            {
                // GetColor returns a packed ARGB int, which new Color wraps so that SetTextColor
                // gets a Color.
                _textView.SetTextColor(new Color(ContextCompat.GetColor(CrossCurrentActivity.Current.Activity, valueResId)));
            }
            else if (value is Color color)
            {
                // A Color value is applied directly with no resource lookup.
                _textView.SetTextColor(color);
            }
        }

        public override Type TargetType => typeof(int);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
