/*
 * Tints a view's background drawable with a Color from the source, one way.
 */
using System;
using Android.Graphics;
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class TintBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "TintBinding";
        private readonly View _view;

        public TintBinding(View view) : base(view)
        {
            _view = view;
        }

        public override void SetValue(object value)
        {
            if (value == null)
            {
                return;
            }

            if (value is Color color)
            {
                // PorterDuff SrcAtop paints the colour only where the background already has
                // pixels, so its shape and transparent areas are kept.
                _view.Background.SetColorFilter(color, PorterDuff.Mode.SrcAtop);
            }
        }

        public override Type TargetType => typeof(string);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
