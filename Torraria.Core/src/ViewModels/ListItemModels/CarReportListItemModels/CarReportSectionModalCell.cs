/*
 * Wraps a modal report cell as a bindable item that holds its child cells, each converted from its
 * domain model by CarReportSectionCellFactory in the constructor; it shows no display value of its
 * own.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionModalCell : CarReportSectionCell, ICarReportSectionModalCell
    {
        public CarReportSectionModalCell(CarReportModalCell carReportModalCell)
            : base(carReportModalCell)
        {
            // Children keep the order of the domain cell's children, and ToList fixes the
            // converted set, so later changes to the domain list are not seen here.
            Children = carReportModalCell
                .Children
                .Select(CarReportSectionCellFactory.GetSectionCell)
                .ToList();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private IList<ICarReportSectionCell> _children;

        public IList<ICarReportSectionCell> Children
        {
            get => _children;
            set
            {
                if (Equals(Children, value)) return;
                _children = value;
                RaisePropertyChanged(() => Children);
            }
        }

        protected override string GetDefaultDisplayValue() => string.Empty;
    }
}
