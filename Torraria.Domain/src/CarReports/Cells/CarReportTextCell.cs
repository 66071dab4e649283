/*
 * Report cell holding one string that can be shown as a single line, multiline or long text.
 */
using Torraria.Dto.CarReports;
using System;

namespace Torraria.Domain.CarReports.Cells
{
    public class CarReportTextCell : CarReportSectionCell
    {
        public CarReportTextCell(CarReportCellType carReportCellType) : base(carReportCellType)
        {
            // Accepts only TextCell, MultilineCell and LongTextCell; any other type, such as
            // BooleanCell, throws NotSupportedException before the cell exists.
            if (carReportCellType != CarReportCellType.TextCell &&
                carReportCellType != CarReportCellType.MultilineCell &&
                carReportCellType != CarReportCellType.LongTextCell)
            {
                throw new NotSupportedException($"A `{nameof(CarReportTextCell)}` only supports the types `{nameof(CarReportCellType.MultilineCell)}` or `{CarReportCellType.LongTextCell}` or `{CarReportCellType.TextCell}`.");
            }
        }

        public string Text { get; set; }
    }
}
