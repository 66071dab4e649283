/*
 * One-way binding that sets the path of the image an FFImageLoading MvxCachedImageView shows when
 * loading fails. Only strings are applied, so any other value, null included, leaves the current
 * error placeholder path unchanged.
 */
using FFImageLoading.Cross;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;

namespace Torraria.Droid.Bindings
{
    public class MvxCachedImageViewErrorPlaceholderBinding : MvxTargetBinding
    {
        private readonly MvxCachedImageView _imageView;
        public const string TargetPropertyName = "ErrorPlaceholder";

        public MvxCachedImageViewErrorPlaceholderBinding(MvxCachedImageView listItemsView)
            : base(listItemsView)
        {
            _imageView = listItemsView;
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override void SetValue(object value)
        {
            if (value is string imagePath)
                _imageView.ErrorPlaceholderImagePath = imagePath;
        }
    }
}
