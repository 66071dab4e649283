/*
 * Maps each domain report cell to the view-model cell that presents it. The choice rests on the
 * cell's runtime class, tested in a fixed order, and for rating and text cells also on its
 * CarReportCellType. The first matching case wins, so guarded cases sit above the general case of
 * the same class. Any unmatched input, null included, yields null, which the caller has to handle.
 */
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Dto.CarReports;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    /// <summary>
    /// Wraps a domain report cell in the section cell that shows it, chosen by the cell's class;
    /// a cell of a class with no section cell yields null.
    /// </summary>
    internal static class CarReportSectionCellFactory
    {
        public static ICarReportSectionCell GetSectionCell(Domain.Models.CarReports.Cells.CarReportSectionCell carReportSectionCell)
        {
            // Type patterns never match null, so a null argument skips every case and reaches
            // default.
            switch (carReportSectionCell)
            {
                case CarReportBooleanCell cell: return new CarReportSectionBooleanCell(cell);
                case CarReportBorderCell cell: return new CarReportSectionBorderCell(cell);
                case CarReportDateCell cell: return new CarReportSectionDateCell(cell);
                case CarReportDualCell cell: return new CarReportSectionDualCell(cell);
                // The odometer cell derives from the history cell, so it must be tested first.
                case CarReportOdometerHistoryCell cell: return new CarReportSectionOdomoterHistoryCell(cell);
                // Reached only by history cells that are not odometer history cells.
                case CarReportHistoryCell cell: return new CarReportSectionHistoryCell(cell);
                case CarReportIconListCell cell: return new CarReportSectionIconListCell(cell);
                case CarReportImageCell cell: return new CarReportSectionImageCell(cell);
                case CarReportLinkButtonCell cell: return new CarReportSectionLinkButtonCell(cell);
                case CarReportModalCell cell: return new CarReportSectionModalCell(cell);
                case CarReportMultipleKeyValuesCell cell: return new CarReportSectionMultipleKeyValuesCell(cell);
                case CarReportMultipleTextValuesCell cell: return new CarReportSectionMultipleTextValuesCell(cell);
                case CarReportNamedCellCollectionsCell cell: return new CarReportSectionNamedCollectionCell(cell);
                case CarReportPeriodCell cell: return new CarReportSectionPeriodCell(cell);
                case CarReportProductButtonCell cell: return new CarReportSectionProductButtonCell(cell);
                // Example: a rating cell whose type is AppRatingCell stops here. A rating cell
                // with any other type fails the guard and falls through to the thumb rating case
                // below.
                case CarReportRatingCell cell when cell.CarReportCellType == CarReportCellType.AppRatingCell:
                    return new CarReportSectionAppRatingCell(cell);
                case CarReportRatingCell cell: return new CarReportSectionThumbRatingCell(cell);
                case CarReportSubHeaderCell cell: return new CarReportSectionSubHeaderCell(cell);
                // A text cell typed TextCell or EnergyLabelCell gets the single-line text cell. A
                // text cell with any other CarReportCellType value fails this guard and becomes
                // the multiline cell on the next case.
                case CarReportTextCell cell when cell.CarReportCellType == CarReportCellType.TextCell
                                             || cell.CarReportCellType == CarReportCellType.EnergyLabelCell:
                    return new CarReportSectionTextCell(cell);
                case CarReportTextCell cell: return new CarReportSectionMultilineCell(cell);
                // Reached by null and by any domain cell class not listed above. A new domain cell
                // class needs its own case here, placed above any base class it derives from, or
                // it yields null.
                default: return null;
            }
        }
    }
}
