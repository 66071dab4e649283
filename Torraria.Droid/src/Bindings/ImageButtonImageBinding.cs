/*
 * One-way binding that sets an ImageButton's image from an integer drawable resource id supplied
 * by the view model. Values of any other type are ignored.
 */
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;

namespace Torraria.Droid.Bindings
{
    public class ImageButtonImageBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "Image";
        private readonly ImageButton _imageButton;

        public ImageButtonImageBinding(ImageButton imageButton)
            : base(imageButton)
        {
            _imageButton = imageButton;
        }

        public override void SetValue(object value)
        {
            if (value is int imagePath)
            {
                // The integer is used directly as the resource id, with no lookup by name as in
                // ImageViewResourceBinding.
                _imageButton.SetImageResource(imagePath);
            }
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
