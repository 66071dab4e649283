/*
 * Report cell for a dated text entry with a faulted flag; it defaults to HistoryCell, and a second
 * constructor accepts any cell type.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.CarReports.Cells
{
    public class CarReportHistoryCell : CarReportSectionCell
    {
        public CarReportHistoryCell() : base(CarReportCellType.HistoryCell)
        {
            
        }

        public CarReportHistoryCell(CarReportCellType carReportCellType) : base(carReportCellType)
        {
        }

        /// <summary>
        /// Not nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }

        public string Text { get; set; }

        public bool Faulted { get; set; }
    }
}
