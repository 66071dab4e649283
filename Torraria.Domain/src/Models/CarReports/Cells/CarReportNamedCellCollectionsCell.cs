/*
 * Groups of cells keyed by name, with a text-values cell as the selector. Both properties are null
 * until assigned, and nothing here ties selector values to dictionary keys.
 */
using System.Collections.Generic;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportNamedCellCollectionsCell : CarReportSectionCell
    {
        public CarReportNamedCellCollectionsCell()
            : base(CarReportCellType.NamedCellCollectionsWithSelector)
        {
        }

        public CarReportMultipleTextValuesCell SelectorCell { get; set; }

        public IDictionary<string, IEnumerable<CarReportSectionCell>> NamedCellCollection { get; set; }
    }
}
