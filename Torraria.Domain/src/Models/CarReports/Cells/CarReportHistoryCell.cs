/*
 * Dated history entry with text, a faulted flag and an optional end date. The parameterless
 * constructor uses HistoryCell, while the other passes any type through unchecked;
 * CarReportOdometerHistoryCell relies on it for OdometerCell.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportHistoryCell : CarReportSectionCell
    {
        public CarReportHistoryCell()
            : base(CarReportCellType.HistoryCell)
        {
        }

        public CarReportHistoryCell(CarReportCellType carReportCellType)
         : base(carReportCellType)
        {
        }

        public DateTime Date { get; set; }

        public string Text { get; set; }

        public bool Faulted { get; set; }

        public DateTime? EndDate { get; set; }
    }
}
