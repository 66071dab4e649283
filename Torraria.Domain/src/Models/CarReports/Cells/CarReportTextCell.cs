/*
 * Cell carrying a single text string, restricted at construction to text-style cell types.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportTextCell : CarReportSectionCell
    {
        /// <summary>
        /// Accepts MultilineCell, NoLabelMultilineCell, CardMultilineCell and the TextCell,
        /// EnergyLabelCell and WriteOff types that the backend and the app create; other types
        /// throw NotSupportedException.
        /// </summary>
        public CarReportTextCell(CarReportCellType carReportCellType)
            : base(carReportCellType)
        {
            // Six types pass, checked after base(...) has stored the type. Example: WriteOff
            // passes, while DateCell throws, so dates belong in CarReportDateCell instead.
            if (!(carReportCellType == CarReportCellType.MultilineCell || carReportCellType == CarReportCellType.NoLabelMultilineCell ||
                carReportCellType == CarReportCellType.CardMultilineCell ||
                carReportCellType == CarReportCellType.TextCell ||
                carReportCellType == CarReportCellType.EnergyLabelCell ||
                carReportCellType == CarReportCellType.WriteOff))
            {
                throw new NotSupportedException(string.Format("A `{0}` only supports the types `{1}` or `{2}` or `{3}`.",
                    nameof(CarReportTextCell), nameof(CarReportCellType.MultilineCell),
                    CarReportCellType.NoLabelMultilineCell, CarReportCellType.CardMultilineCell));
            }
        }

        /// <summary>
        /// A plain string with no length or content check in this class.
        /// </summary>
        public string Text { get; set; }
    }
}
