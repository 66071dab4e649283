/*
 * Cell view model that carries an array of icons from the domain cell. Its default display value
 * is its label.
 */
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Dto;
using MvvmCross.ViewModels;
using System.Diagnostics.CodeAnalysis;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionIconListCell : CarReportSectionCell, IMvxNotifyPropertyChanged, ICarReportSectionIconListCell
    {
        #region Variables
        private TorrariaIcon[] _icons;
        #endregion
        public CarReportSectionIconListCell(CarReportIconListCell carReportIconListCell) : base(carReportIconListCell)
        {
            Icons = carReportIconListCell.Icons;
        }

        public TorrariaIcon[] Icons
        {
            get => _icons;
            set
            {
                // Equals on arrays compares references, so assigning a new array with the same
                // icons still raises a change.
                if (Equals(Icons, value)) return;
                _icons = value;
                RaisePropertyChanged(() => Icons);
            }
        }
        protected override string GetDefaultDisplayValue()
        {
            return Label;
        }
    }
}
