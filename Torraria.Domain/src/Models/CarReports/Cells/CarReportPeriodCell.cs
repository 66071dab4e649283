/*
 * Cell constructed with the PeriodCell type: a non-nullable start date and a nullable end, so an
 * open period leaves End null.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportPeriodCell : CarReportSectionCell
    {
        public CarReportPeriodCell()
            : base(CarReportCellType.PeriodCell)
        {
        }

        public DateTime Start { get; set; }

        public DateTime? End { get; set; }
    }
}
