using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    /// <summary>
    /// Cell showing multi-line text.
    /// </summary>
    public class CarReportTextCell : CarReportSectionCell
    {
        /// <summary>
        /// Accepts MultilineCell, NoLabelMultilineCell or CardMultilineCell; other types throw
        /// NotSupportedException.
        /// </summary>
        public CarReportTextCell(CarReportCellType carReportCellType)
            : base(carReportCellType)
        {
            if (!(carReportCellType == CarReportCellType.MultilineCell || carReportCellType == CarReportCellType.NoLabelMultilineCell ||
                carReportCellType == CarReportCellType.CardMultilineCell))
            {
                throw new NotSupportedException(string.Format("A `{0}` only supports the types `{1}` or `{2}` or `{3}`.",
                    nameof(CarReportTextCell), nameof(CarReportCellType.MultilineCell),
                    CarReportCellType.NoLabelMultilineCell, CarReportCellType.CardMultilineCell));
            }
        }

        public string Text { get; set; }
    }
}
