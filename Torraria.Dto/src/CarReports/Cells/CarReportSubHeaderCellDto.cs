/*
 * SubHeaderCell that adds no fields and has only the base properties, such as Label.
 */
namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportSubHeaderCellDto : CarReportSectionCellDto
    {
        public CarReportSubHeaderCellDto() : base(CarReportCellType.SubHeaderCell)
        {
        }
    }
}
