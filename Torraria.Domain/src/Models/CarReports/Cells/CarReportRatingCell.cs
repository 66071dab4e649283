/*
 * Cell holding an integer rating and a logo string, constructed only for rating-style cell types.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportRatingCell : CarReportSectionCell
    {
        /// <summary>
        /// Accepts RatingCell, CardRatingCell and the backend's AppRatingCell and FeatureRatingCell;
        /// other types throw NotSupportedException.
        /// </summary>
        public CarReportRatingCell(CarReportCellType carReportCellType)
            : base(carReportCellType)
        {
            // Four types pass, checked after base(...) has stored the type. Example: AppRatingCell
            // passes, while ImageCell throws.
            if (!(carReportCellType == CarReportCellType.RatingCell || carReportCellType == CarReportCellType.CardRatingCell ||
                carReportCellType == CarReportCellType.AppRatingCell ||
                carReportCellType == CarReportCellType.FeatureRatingCell))
            {
                throw new NotSupportedException(string.Format("A `CarReportRatingCell` only supports the types `{0}` or `{1}`.",
                        CarReportCellType.RatingCell, CarReportCellType.CardRatingCell));
            }
        }

        /// <summary>
        /// An int with no range enforced here; it defaults to 0 when not set.
        /// </summary>
        public int Rating { get; set; }
        public string Logo { get; set; }
    }
}
