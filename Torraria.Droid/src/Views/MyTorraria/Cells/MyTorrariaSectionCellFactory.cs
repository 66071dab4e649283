/*
 * Turns one list item view model into the Android view that renders it in the account overview
 * list. It tests the item against a fixed sequence of interfaces and builds the matching cell from
 * the same context, attributes and item. If an item implements several of the tested interfaces,
 * the first match wins, so the order of checks decides which cell it gets. Car report section
 * items are handed to CarReportCellFactory rather than built here. Any item that matches no
 * interface, including null, ends in NotSupportedException.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts.Cells;
using Torraria.Droid.Views.CarReport.Cells;
using Torraria.Droid.Views.Cells;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    /// <summary>
    /// Holds no state, so it can be called from any adapter or view that needs a cell for an item.
    /// </summary>
    public static class MyTorrariaSectionCellFactory
    {
        /// <summary>
        /// Each branch except the car report one constructs a new cell, so calling this twice for
        /// the same item yields two separate views bound to the same view model.
        /// </summary>
        public static View? GetSectionCell(Context context, IAttributeSet attrs, IListItem listItem)
        {
            // Checks run top to bottom and return on the first match. A new interface placed below
            // a broader one that an item also implements will never be reached for that item.
            if (listItem is IMyTorrariaSectionHeaderCell sectionHeader)
                return new MyTorrariaSectionHeaderCell(context, attrs, sectionHeader);

            if (listItem is IMyTorrariaSectionEmptyStateCell sectionEmptyStateCell)
                return new MyTorrariaSectionEmptyStateCell(context, attrs, sectionEmptyStateCell);

            if (listItem is IMyTorrariaSectionCarListCell carListCell)
                return new MyTorrariaSectionCarListCell(context, attrs, carListCell);

            if (listItem is IPrimaryButtonCell primaryButtonCell)
                return new PrimaryButtonCell(context, attrs, primaryButtonCell);

            if (listItem is ISecondaryButtonCell secondaryButtonCell)
                return new SecondaryButtonCell(context, attrs, secondaryButtonCell);

            if (listItem is IMyTorrariaSectionCarCell myTorrariaSectionCarCell)
                return new MyTorrariaSectionCarCell(context, attrs, myTorrariaSectionCarCell);

            if (listItem is IMyTorrariaSectionPurchaseCell myTorrariaSectionPurchaseCell)
                return new MyTorrariaSectionPurchaseCell(context, attrs, myTorrariaSectionPurchaseCell);

            if (listItem is IMyTorrariaSectionKeyValueCell myTorrariaSectionKeyValueCell)
                return new MyTorrariaSectionKeyValueCell(context, attrs, myTorrariaSectionKeyValueCell);

            if (listItem is IMyTorrariaSectionTextCell myTorrariaSectionTextCell)
                return new MyTorrariaSectionTextCell(context, attrs, myTorrariaSectionTextCell);

            if (listItem is IMyTorrariaSectionDeleteAccountCell myTorrariaSectionDeleteAccountCell)
                return new MyTorrariaSectionDeleteAccountCell(context, attrs, myTorrariaSectionDeleteAccountCell);

            if (listItem is IMyTorrariaSectionCheckCell myTorrariaSectionCheckCell)
                return new MyTorrariaSectionCheckCell(context, attrs, myTorrariaSectionCheckCell);

            if (listItem is IMyTorrariaSectionCreditCell myTorrariaSectionCreditCell)
                return new MyTorrariaSectionCreditCell(context, attrs, myTorrariaSectionCreditCell);

            // From here on the tested types are list item model interfaces rather than section
            // cell interfaces, but they are dispatched the same way.
            if (listItem is ITotalCostOfOwnershipListItemModel tcoListItemModel)
                return new MyTorrariaSectionTcoCell(context, attrs, tcoListItemModel);

            if (listItem is IKilometerCheckListItemModel kmcListItemModel)
                return new MyTorrariaSectionKmCheckCell(context, attrs, kmcListItemModel);

            // The result of CarReportCellFactory is returned unchanged, which is why this method's
            // return type is nullable.
            if (listItem is ICarReportSectionCell carReportSectionCell)
                return CarReportCellFactory.GetCarReportCellView(context, attrs, carReportSectionCell);

            if (listItem is IMyTorrariaCustomReportCell myTorrariaCustomReportCell)
                return new MyTorrariaCustomReportCell(context, attrs, myTorrariaCustomReportCell);

            if (listItem is IBulletPointListitemModel bulletPointListitemModel)
                return new BulletPointCell(context, attrs, bulletPointListitemModel);

            if (listItem is IBorderListItemModel borderListItemModel)
                return new BorderCell(context, attrs, borderListItemModel);

            if (listItem is ISecondaryTextListItem secondaryTextListItem)
                return new SecondaryTextCell(context, attrs, secondaryTextListItem);

            if (listItem is IPrivacyAndTermsAndConditionsCell privacyAndTermsAndConditionsCell)
                return new PrivacyAndTermsAndConditionsCell(context, attrs, privacyAndTermsAndConditionsCell);

            if (listItem is IMarketValuationListItemModel marketValuationListItemModel)
                return new MyTorrariaSectionMarketValuationCell(context, attrs, marketValuationListItemModel);

            if (listItem is IMyTorrariaSectionParkingHistoryCell parkingHistoryCell)
                return new MyTorrariaSectionParkingHistoryCell(context, attrs, parkingHistoryCell);

            // A null listItem fails every `is` pattern and arrives here too, so callers get
            // NotSupportedException rather than a null result for it.
            throw new NotSupportedException();
        }
    }
}
