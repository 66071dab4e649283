/*
 * Passes a list of image URL strings from the source to a CarsViewPager through SetImages, one way
 * only.
 */
using System;
using System.Collections.Generic;
using Torraria.Droid.Views.CarReport.ListCells;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class CarsViewPagerBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "ImageUrls";

        private readonly CarsViewPager _carsViewPager;

        public CarsViewPagerBinding(
            CarsViewPager view)
            : base(view)
        {
            _carsViewPager = view;
        }
        
        public override void SetValue(object value)
        {
            // Only a concrete List<string> matches. Arrays, other IList<string> types and null are
            // ignored, and the pager keeps its previous images.
            if (value is List<string> imageUrls)
            {
                _carsViewPager.SetImages(imageUrls);
            }
        }

        public override Type TargetType => typeof(string);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
