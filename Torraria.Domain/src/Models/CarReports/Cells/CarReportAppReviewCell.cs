/*
 * Cell with no data of its own, constructed with the AppReview cell type.
 */
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportAppReviewCell : CarReportSectionCell
    {
        public CarReportAppReviewCell()
            : base(CarReportCellType.AppReview)
        {
        }
    }
}
