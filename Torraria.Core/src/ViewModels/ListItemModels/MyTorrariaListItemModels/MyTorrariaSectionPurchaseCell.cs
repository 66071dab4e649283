/*
 * Extends the shared purchase list item, which is built from the order, with a fixed command for
 * viewing the car report of that purchase.
 */
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Models.Orders;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaSectionPurchaseCell : PurchaseListItem, IMyTorrariaSectionPurchaseCell
    {
        #region Constructors

        /// <summary>
        /// The order goes straight to the base constructor. This class only adds the command, which
        /// cannot be replaced later.
        /// </summary>
        public MyTorrariaSectionPurchaseCell(Order order, IMvxAsyncCommand viewCarReportCommand) : base(order)
        {
            ViewCarReportCommand = viewCarReportCommand;
        }

        #endregion Constructors

        #region Properties

        public IMvxAsyncCommand ViewCarReportCommand { get; }

        #endregion Properties
    }
}
