/*
 * Cell constructed with the ModalWithChildCells type, whose Children array nests further cells and
 * is null until set.
 */
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportModalCell : CarReportSectionCell
    {
        public CarReportModalCell()
            : base(CarReportCellType.ModalWithChildCells)
        {
        }

        public CarReportSectionCell[] Children { get; set; }
    }
}
