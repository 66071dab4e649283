/*
 * Cell constructed with the IconListCell type, holding an icon array that is null until set.
 */
using Torraria.Dto;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportIconListCell : CarReportSectionCell
    {
        public CarReportIconListCell()
            : base(CarReportCellType.IconListCell)
        {
        }

        public TorrariaIcon[] Icons { get; set; }
    }
}
