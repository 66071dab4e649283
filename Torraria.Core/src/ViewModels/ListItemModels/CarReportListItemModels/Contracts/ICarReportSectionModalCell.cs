/*
 * A report cell that holds a settable list of child report cells.
 */
using System.Collections.Generic;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionModalCell : ICarReportSectionCell
    {
        IList<ICarReportSectionCell> Children { get; set; }

    }
}
