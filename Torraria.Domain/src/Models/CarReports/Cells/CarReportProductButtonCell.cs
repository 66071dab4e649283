/*
 * Purchase-style button cell holding a product code, a text pattern and the final button text. Its
 * constructor admits a fixed set of button cell types and throws for every other type.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportProductButtonCell : CarReportSectionCell
    {
        /// <summary>
        /// Accepts SimpleProductButtonCell, DynamicProductButtonCell, CardProductButtonCell, the
        /// backend's ProductButtonCell, ProductButtonWithLabelCell and ProductButtonGreenCell, and the
        /// AddToFavouritesButton, CustomReport, PurchaseNewMarketValuation and TCONew buttons the app
        /// creates; other types throw NotSupportedException.
        /// </summary>
        public CarReportProductButtonCell(CarReportCellType carReportCellType)
            : base(carReportCellType)
        {
            // Ten types pass, and the base constructor has stored the type before this check.
            // Example: TCONew passes, while LinkButtonCell throws, so link buttons must be built
            // with CarReportLinkButtonCell instead.
            if (!(carReportCellType == CarReportCellType.SimpleProductButtonCell ||
                carReportCellType == CarReportCellType.DynamicProductButtonCell || carReportCellType == CarReportCellType.CardProductButtonCell ||
                carReportCellType == CarReportCellType.AddToFavouritesButton ||
                carReportCellType == CarReportCellType.ProductButtonCell ||
                carReportCellType == CarReportCellType.ProductButtonWithLabelCell ||
                carReportCellType == CarReportCellType.ProductButtonGreenCell ||
                carReportCellType == CarReportCellType.CustomReport ||
                carReportCellType == CarReportCellType.PurchaseNewMarketValuation ||
                carReportCellType == CarReportCellType.TCONew))
            {
                throw new NotSupportedException(string.Format("A `{0}` only supports the types `{1}` or `{2}` or `{3}`.",
                    nameof(CarReportProductButtonCell), "ProductButtonCell", CarReportCellType.DynamicProductButtonCell, CarReportCellType.CardProductButtonCell));
            }
        }

        public string ProductCode { get; set; }

        /// <summary>
        /// ButtonTextPattern and ButtonText are separate strings; nothing in this class fills
        /// ButtonText from the pattern.
        /// </summary>
        public string ButtonTextPattern { get; set; }

        public string ButtonText { get; set; }
    }
}
