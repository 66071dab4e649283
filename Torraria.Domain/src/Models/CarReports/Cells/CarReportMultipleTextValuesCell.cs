/*
 * Cell constructed with the MultipleTextValuesCell type, holding a string array that stays null
 * until assigned.
 */
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportMultipleTextValuesCell : CarReportSectionCell
    {
        public CarReportMultipleTextValuesCell()
            : base(CarReportCellType.MultipleTextValuesCell)
        {
        }

        public string[] Values { get; set; }
    }
}
