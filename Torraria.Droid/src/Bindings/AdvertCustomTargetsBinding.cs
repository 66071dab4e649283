/*
 * One-way binding target that hands a custom-targeting dictionary from the view model to a car
 * report advert cell through the cell's setter.
 */
using System;
using System.Collections.Generic;
using Torraria.Droid.Views.CarReport.ListCells;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class AdvertCustomTargetsBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "CustomTargets";
        private readonly CarReportAdvertViewCell _carReportAdvertViewCell;

        public AdvertCustomTargetsBinding(CarReportAdvertViewCell carReportAdvertViewCell)
            : base(carReportAdvertViewCell)
        {
            _carReportAdvertViewCell = carReportAdvertViewCell;
        }

        public override Type TargetType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override void SetValue(object value)
        {
            // Values that are not a string-keyed dictionary of string lists, including null, are
            // ignored and leave the cell's current targets in place.
            if (value is IDictionary<string, IList<string>> customTargets)
            {
                _carReportAdvertViewCell.SetAdvertCustomTargets(customTargets);
            }
        }
    }
}
