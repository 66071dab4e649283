/*
 * Passes a list of report section cells from the view model to a modal report cell through
 * SetCells, one way from source to view.
 */
using System;
using System.Collections.Generic;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Views.CarReport.ListCells;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class CarReportModalCellBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "Children";

        private readonly CarReportModalViewCell _carReportModalCell;

        public CarReportModalCellBinding(
            CarReportModalViewCell carReportModalCell)
            : base(carReportModalCell)
        {
            _carReportModalCell = carReportModalCell;
        }

        public override void SetValue(object value)
        {
            // The value must implement IList<ICarReportSectionCell>. IList<T> is not covariant, so
            // a List of a concrete cell type, a plain IEnumerable or null all fall through and
            // leave the cell's sections unchanged.
            if (value is IList<ICarReportSectionCell> cells)
            {
                _carReportModalCell.SetCells(cells);
            }
        }

        public override Type TargetType => typeof(string);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
