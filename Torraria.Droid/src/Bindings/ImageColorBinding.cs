/*
 * Tints an ImageView with a colour filter. The colour comes either from an Android colour resource
 * id or from a ready Color value. Resource ids are resolved against the activity that
 * CrossCurrentActivity reports as current.
 */
using System;
using Android.Graphics;
using Android.Widget;
using AndroidX.Core.Content;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using Plugin.CurrentActivity;

namespace Torraria.Droid.Bindings
{
    public class ImageColorBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "ImageColor";
        private readonly ImageView _imageView;

        public ImageColorBinding(ImageView view) : base(view)
        {
            _imageView = view;
        }

        public override void SetValue(object value)
        {
            if (value == null)
            {
                return;
            }

            // Only positive ints are treated as resource ids. A value of 0 or a negative int
            // matches neither branch, so the existing filter stays.
            if (value is int valueResId && valueResId > 0)
            {
                _imageView.SetColorFilter(new Color(ContextCompat.GetColor(CrossCurrentActivity.Current.Activity, valueResId)));
            }
             else if (value is Color color)
            {
                // A Color value is applied directly with no resource lookup.
                _imageView.SetColorFilter(color);
            }
        }

        public override Type TargetType => typeof(int);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
