/*
 * Maps each report section cell's CarReportCellType to the Android view that renders it. The view
 * is built with the caller's context and attributes, and the cell itself serves as its view model.
 * The single static method is a plain switch with no shared state. Several types share one view
 * class, and some view classes are reached from several types. Any type without a case yields an
 * empty View rather than throwing.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Views.CarReport.Cells;
using Torraria.Dto.CarReports;

namespace Torraria.Droid.Views.CarReport.Cells
{
    /// <summary>
    /// Holds no state; every call constructs a fresh view, so nothing is cached or reused between
    /// cells.
    /// </summary>
    public static class CarReportCellFactory
    {
        /// <summary>
        /// The cell is cast with `as` to the contract interface the chosen view expects. If the
        /// object does not implement that interface, the view is constructed with null, so
        /// CarReportCellType must agree with the interfaces the view model really implements. The
        /// cell itself must be non-null, because its CarReportCellType is read first.
        /// </summary>
        public static View GetCarReportCellView(Context context, IAttributeSet attrs, ICarReportSectionCell carReportSectionCell)
        {
            switch (carReportSectionCell.CarReportCellType)
            {
                // These four types all produce the same view class with the text-cell contract, so
                // any difference in how they look is left to that view and the data it receives.
                case CarReportCellType.Data:
                case CarReportCellType.Image:
                case CarReportCellType.CloseIconHeader:
                case CarReportCellType.ClosableDataWithBorder:
                    return new CarReportSectionIconKeyValueCell(context, attrs, carReportSectionCell as ICarReportSectionTextCell);
                    
                // Chooses a separate view class but still passes the text-cell contract, so a cell
                // of this type only needs to implement ICarReportSectionTextCell.
                case CarReportCellType.DataWithImageAndText:
                        return new CarReportSectionEnergyCell(context, attrs, carReportSectionCell as ICarReportSectionTextCell);

                // TwoColumnsData and TwoColumnsTextData both pass the dual-cell contract but pick
                // different views. The first gets the view that can swap its left half for a
                // remote image; the second gets the multiline view, which always shows icon, label
                // and value on both sides.
                case CarReportCellType.TwoColumnsData:
                    return new CarReportSectionDualCell(context, attrs, carReportSectionCell as ICarReportSectionDualCell);

                case CarReportCellType.TwoColumnsTextData:
                    return new CarReportSectionDualMultilineCell(context, attrs, carReportSectionCell as ICarReportSectionDualCell);

                case CarReportCellType.MultiLineText:
                    return new CarReportSectionMultilineCell(context, attrs, carReportSectionCell as ICarReportSectionMultilineCell);

                case CarReportCellType.History:
                    return new CarReportSectionHistoryCell(context, attrs, carReportSectionCell as ICarReportSectionHistoryCell);

                case CarReportCellType.OdometerHistory:
                    return new CarReportSectionOdometerHistoryCell(context, attrs, carReportSectionCell as ICarReportSectionOdomoterHistoryCell);

                case CarReportCellType.SubHeader:
                    return new CarReportSectionSubHeaderCell(context, attrs, carReportSectionCell as ICarReportSectionSubHeaderCell);

                case CarReportCellType.ProductButton:
                    return new CarReportSectionProductButtonCell(context, attrs, carReportSectionCell as ICarReportSectionProductButtonCell);

                // The bottom product button reuses the same cell as the ordinary product button, as
                // do My Torraria's buttons (new list, km check, market valuation, TCO, custom report).
                case CarReportCellType.ProductButtonBottom:
                case CarReportCellType.AddToFavouritesButton:
                case CarReportCellType.PurchaseNewMarketValuation:
                case CarReportCellType.TCONew:
                case CarReportCellType.CustomReport:
                    return new CarReportSectionProductButtonCell(context, attrs, carReportSectionCell as ICarReportSectionProductButtonCell);

                case CarReportCellType.ProductWithLabelButton:
                    return new CarReportSectionProductButtonWithLabelCell(context, attrs, carReportSectionCell as ICarReportSectionProductButtonWithLabelCell);

                case CarReportCellType.AppRating:
                    return new CarReportSectionAppRatingCell(context, attrs, carReportSectionCell as ICarReportSectionAppRatingCell);

                case CarReportCellType.ThumbRating:
                    return new CarReportSectionThumbRatingCell(context, attrs, carReportSectionCell as ICarReportSectionThumbRatingCell);

                case CarReportCellType.MultipleTextValues:
                    return new CarReportSectionMultipleTextValuesCell(context, attrs, carReportSectionCell as ICarReportSectionMultipleTextValuesCell);

                case CarReportCellType.MultipleKeyValues:
                    return new CarReportSectionMultiKeyValueCell(context, attrs, carReportSectionCell as ICarReportSectionMultipleKeyValuesCell);

                // LinkButton, TextLinkButton, ImageAndLinkButton and
                // LinkButtonWithoutMarginAndBorder all pass the link-button contract but each gets
                // its own view class, so the same kind of data can appear in four styles.
                case CarReportCellType.LinkButton:
                    return new CarReportSectionLinkButtonCell(context, attrs, carReportSectionCell as ICarReportSectionLinkButtonCell);
                case CarReportCellType.TextLinkButton:
                    return new CarReportSectionLinkTextButtonCell(context, attrs, carReportSectionCell as ICarReportSectionLinkButtonCell);
                    
                // EuroNorm, DataWithThumbImageAndText and DataWithImageAndTextAtTop share the
                // image-cell contract across three different views.
                case CarReportCellType.EuroNorm:
                    return new CarReportSectionImageCell(context, attrs, carReportSectionCell as ICarReportSectionImageCell);

                case CarReportCellType.ModalButton:
                    return new CarReportSectionModalCell(context, attrs, carReportSectionCell as ICarReportSectionModalCell);
                case CarReportCellType.IconList:
                    return new CarReportSectionIconListCell(context, attrs, carReportSectionCell as ICarReportSectionIconListCell);
                case CarReportCellType.ImageAndLinkButton:
                    return new CarReportSectionImageAndLinkButtonCell(context, attrs, carReportSectionCell as ICarReportSectionLinkButtonCell);
                case CarReportCellType.Border:
                    return new CarReportSectionBorderCell(context, attrs, carReportSectionCell as ICarReportSectionBorderCell);
                case CarReportCellType.DataWithThumbImageAndText:
                    return new CarReportSectionThumbImageAndTextCell(context, attrs, carReportSectionCell as ICarReportSectionImageCell);
                case CarReportCellType.LinkButtonWithoutMarginAndBorder:
                    return new CarReportSectionGreenLinkButtonCell(context, attrs, carReportSectionCell as ICarReportSectionLinkButtonCell);
                case CarReportCellType.AppReview:
                    return new CarReportSectionAppReviewCell(context, attrs, carReportSectionCell as ICarReportSectionAppReviewCell);
                case CarReportCellType.DataWithImageAndTextAtTop:
                    return new CarReportSectionTextImageCell(context, attrs, carReportSectionCell as ICarReportSectionImageCell);
            }

            // Reached for any enum value without a case above. The empty View keeps the list from
            // failing but shows nothing, so such a cell stays invisible until a case maps it.
            return new View(context);
        }
    }
}
