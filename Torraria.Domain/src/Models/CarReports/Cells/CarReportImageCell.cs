/*
 * Cell carrying an image reference as a plain string, and constructed only for image-style cell
 * types.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportImageCell : CarReportSectionCell
    {
        /// <summary>
        /// Accepts ImageCell, NoLabelImageCell, CardImageCell and the backend's ThumbImageAndTextCell
        /// and TextImageCell; other types throw NotSupportedException.
        /// </summary>
        public CarReportImageCell(CarReportCellType carReportCellType)
            : base(carReportCellType)
        {
            // The check runs after base(...) has stored the type. Example: NoLabelImageCell
            // passes, but DateCell throws, so a DateCell-typed image cell cannot come from this
            // constructor.
            if (!(carReportCellType == CarReportCellType.ImageCell || carReportCellType == CarReportCellType.NoLabelImageCell ||
            carReportCellType == CarReportCellType.CardImageCell ||
                carReportCellType == CarReportCellType.ThumbImageAndTextCell ||
                carReportCellType == CarReportCellType.TextImageCell))
            {
                throw new NotSupportedException(string.Format("A `{0}` only supports the types `{1}`, `{2}` or `{3}`.",
                    nameof(CarReportImageCell), nameof(CarReportCellType.ImageCell), CarReportCellType.NoLabelImageCell, CarReportCellType.CardImageCell));
            }
        }

        /// <summary>
        /// A plain string that this class neither parses nor checks.
        /// </summary>
        public string Image { get; set; }
    }
}
