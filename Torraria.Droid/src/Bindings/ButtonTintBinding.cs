/*
 * One-way binding that tints an ImageButton. An integer color resource id from the view model is
 * resolved to a color through the current activity and applied as the button's color filter.
 * Values that are not integers are ignored.
 */
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using Plugin.CurrentActivity;
using System;

namespace Torraria.Droid.Bindings
{
    public class ButtonTintBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "ButtonTintBinding";
        private readonly ImageButton _imageButton;

        public ButtonTintBinding(ImageButton imageButton)
            : base(imageButton)
        {
            _imageButton = imageButton;
        }

        public override void SetValue(object value)
        {
            if (value is int modifier)
            {
                // The id is resolved through the activity held by CrossCurrentActivity, so a
                // current activity must exist when the value arrives.
                var color = new Android.Graphics.Color(CrossCurrentActivity.Current.Activity.GetColor(modifier));
                _imageButton.SetColorFilter(color);
            }
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
