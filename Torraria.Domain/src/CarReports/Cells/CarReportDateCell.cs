/*
 * Report cell holding one optional date; the parameterless constructor fixes its type to DateCell.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.CarReports.Cells
{
    public class CarReportDateCell : CarReportSectionCell
    {
        public CarReportDateCell() : base(CarReportCellType.DateCell)
        {

        }

        public DateTime? Date { get; set; }
    }
}
