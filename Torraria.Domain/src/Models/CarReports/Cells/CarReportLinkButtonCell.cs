/*
 * Link-style cell holding a URL, button text, an optional image URL and a URL pattern. Its
 * constructor admits only link-style cell types and throws for the rest.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportLinkButtonCell : CarReportSectionCell
    {
        /// <summary>
        /// Accepts LinkButtonCell, BookValueCell, ChampionCheckCell, LinkWithImageCell and the
        /// backend's LinkTextButtonCell, ImageAndLinkButtonCell and GreenLinkButtonCell; anything
        /// else throws NotSupportedException.
        /// </summary>
        public CarReportLinkButtonCell(CarReportCellType carReportCellType)
            : base(carReportCellType)
        {
            // Seven types pass, and the check runs only after base(...) has stored the type.
            // Example: BookValueCell passes, while ProductButtonCell throws even though both
            // render as buttons, so product buttons must use CarReportProductButtonCell.
            if (!(carReportCellType == CarReportCellType.LinkButtonCell || carReportCellType == CarReportCellType.BookValueCell ||
                  carReportCellType == CarReportCellType.ChampionCheckCell || carReportCellType == CarReportCellType.LinkWithImageCell ||
                carReportCellType == CarReportCellType.LinkTextButtonCell ||
                carReportCellType == CarReportCellType.ImageAndLinkButtonCell ||
                carReportCellType == CarReportCellType.GreenLinkButtonCell))
            {
                throw new NotSupportedException(string.Format("A `{0}` only supports the types `{1}`, `{2}` or `{3}` or `{4}`.",
                    nameof(CarReportLinkButtonCell), nameof(CarReportCellType.LinkButtonCell), CarReportCellType.BookValueCell,
                    CarReportCellType.ChampionCheckCell, CarReportCellType.LinkWithImageCell));
            }
        }

        /// <summary>
        /// Url and UrlPattern are independent strings; nothing in this class derives one from the
        /// other.
        /// </summary>
        public string Url { get; set; }

        public string ButtonText { get; set; }
        public string ImageUrl { get; set; }
        public string UrlPattern { get; set; }
    }
}
