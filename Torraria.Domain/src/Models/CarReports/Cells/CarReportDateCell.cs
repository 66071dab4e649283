/*
 * Cell constructed with the DateCell type, holding a nullable date so a missing date is null.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportDateCell : CarReportSectionCell
    {
        public CarReportDateCell()
            : base(CarReportCellType.DateCell)
        {
        }

        public DateTime? Date { get; set; }
    }
}
