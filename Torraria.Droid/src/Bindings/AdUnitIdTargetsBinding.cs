/*
 * Passes a string from the source property to an advert list cell through SetAdUnitId. Updates run
 * one way only, from source to cell.
 */
using System;
using Torraria.Droid.Views.CarReport.ListCells;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class AdUnitIdTargetsBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "AdUnitId";

        private readonly CarReportAdvertViewCell _carReportAdvertViewCell;

        public AdUnitIdTargetsBinding(
            CarReportAdvertViewCell carReportAdvertViewCell)
            : base(carReportAdvertViewCell)
        {
            _carReportAdvertViewCell = carReportAdvertViewCell;
        }

        public override Type TargetType => typeof(string);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override void SetValue(object value)
        {
            // Values that are not strings, null included, are dropped, so the cell keeps the ad
            // unit id it last received.
            if (value is string adUnitId) _carReportAdvertViewCell.SetAdUnitId(adUnitId);
        }
    }
}
