/*
 * A view model for a sub-header row in a report section. Its title comes from the domain cell's
 * label, and it also serves as the cell's default display value. A change notification is raised
 * only when the title really changes.
 */
using System;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionSubHeaderCell : CarReportSectionCell, ICarReportSectionSubHeaderCell
    {
        private string _title;

        public CarReportSectionSubHeaderCell(CarReportSubHeaderCell carReportSubHeaderCell)
            : base(carReportSubHeaderCell)
        {
            // The label is passed through NAIfNull before it becomes the title.
            Title = carReportSubHeaderCell.Label.NAIfNull();
        }

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        /// <summary>
        /// The top border line is hidden exactly when this cell is first in its section, as the
        /// base class reports.
        /// </summary>
        public bool HideTopBorderline => IsFirstPositionInSection;

        protected override string GetDefaultDisplayValue()
        {
            return Title;
        }
    }
}
