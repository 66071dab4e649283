/*
 * Report cell with no data of its own; its constructor fixes the type to BorderCell.
 */
namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportBorderCellDto : CarReportSectionCellDto
    {
        public CarReportBorderCellDto() : base(CarReportCellType.BorderCell) { }
    }
}
