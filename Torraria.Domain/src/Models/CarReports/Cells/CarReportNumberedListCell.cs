/*
 * Report cell listing text entries keyed by integer; IDictionary promises no enumeration order, so
 * sort by key when order matters.
 */
using System.Collections.Generic;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportNumberedListCell : CarReportSectionCell
    {
        public CarReportNumberedListCell() : base(CarReportCellType.CarReportNumberedListCell)
        {
        }

        public IDictionary<int, string> Values { get; set; }
    }
}
