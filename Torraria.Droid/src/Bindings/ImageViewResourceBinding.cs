/*
 * One-way binding that sets an ImageView's image in one of two ways. An integer is used as a
 * resource id, and a string is treated as a drawable name looked up in the current activity's
 * package. Other values are ignored.
 */
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using Plugin.CurrentActivity;
using System;

namespace Torraria.Droid.Bindings
{
    public class ImageViewResourceBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "Image";
        private readonly ImageView _imageView;

        public ImageViewResourceBinding(ImageView imageView)
            : base(imageView)
        {
            _imageView = imageView;
        }

        public override void SetValue(object value)
        {

            if (value is int imagePath)
            {
                _imageView.SetImageResource(imagePath);
            }
            else if (value is string imageName)
            {
                var activity = CrossCurrentActivity.Current.Activity;
                // For example, "logo" resolves to the id of the drawable named logo in the app's
                // package; GetIdentifier returns 0 for a name with no drawable, and that 0 is what
                // is then set.
                var resourceId = activity.Resources.GetIdentifier(imageName, "drawable", activity.PackageName);

                _imageView.SetImageResource(resourceId);
            }
        }

        public override Type TargetType => typeof(int);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
