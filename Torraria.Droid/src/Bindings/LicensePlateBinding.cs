/*
 * One-way binding that passes a bound string to the LicensePlateNumber property of a
 * LicensePlateSKCanvasView. Values that are not strings, null included, are ignored, so the number
 * shown last stays in place.
 */
using Torraria.Droid.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;

namespace Torraria.Droid.Bindings
{
    public class LicensePlateBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "LicensePlateNumber";
        private readonly LicensePlateSKCanvasView _licensePlateSKCanvasView;

        public LicensePlateBinding(LicensePlateSKCanvasView licensePlateSKCanvasView)
            : base(licensePlateSKCanvasView)
        {
            _licensePlateSKCanvasView = licensePlateSKCanvasView;
        }

        public override void SetValue(object value)
        {
            if (value is string imagePath)
            {
                // The string is assigned as it arrives, with no formatting done here.
                _licensePlateSKCanvasView.LicensePlateNumber = imagePath;
            }
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
