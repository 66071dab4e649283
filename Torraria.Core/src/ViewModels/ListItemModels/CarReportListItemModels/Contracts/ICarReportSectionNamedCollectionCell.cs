/*
 * A report cell grouping a settable list of child cells under a SelectedKey, with a
 * multiple-text-values cell serving as the selector.
 */
using System.Collections.Generic;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionNamedCollectionCell : ICarReportSectionCell
    {
        string SelectedKey { get; set; }

        ICarReportSectionMultipleTextValuesCell SelectorCell { get; set; }

        IList<ICarReportSectionCell> Cells { get; set; }
    }
}
