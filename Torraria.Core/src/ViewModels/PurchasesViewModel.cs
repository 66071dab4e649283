/*
 * Shows the user's purchased orders as a list and opens an order when one is picked. Initialize
 * and the inherited pull-to-refresh both go through Refresh. Refresh stores the loaded orders in
 * _orders and wraps each one in a PurchaseListItem for PurchaseItems. On selection, the order is
 * looked up again in _orders by Id and handed to the purchase navigation service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.Orders;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels
{
    public class PurchasesViewModel : NavigationViewModel
    {
        private readonly IPurchaseNavigationService _purchaseNavigationService;
        private readonly IOrderService _orderService;

        /// <summary>
        /// Kept so that a selected list item can be mapped back to its full Order.
        /// </summary>
        private IEnumerable<Order> _orders;

        public PurchasesViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,IPurchaseNavigationService purchaseNavigationService, IOrderService orderService) : base(mvxLogProvider, mvxNavigationService)
        {
            _purchaseNavigationService = purchaseNavigationService;
            _orderService = orderService;

            PurchaseItemSelectedCommand = new MvxAsyncCommand<IPurchaseListItem>(PurchaseItemSelected);

            Title = AppResources.Purchases;
        }

        public override async  Task Initialize()
        {
            await Refresh();
        }

        protected override async Task Refresh(bool refreshCache = false)
        {
            _orders = await _orderService.GetPurchasedOrders(refreshCache);
            // Select is lazy, so each time a binding enumerates it, fresh PurchaseListItem objects
            // are built. Each refresh also produces a new sequence object, so the Equals check in
            // the setter lets every refresh through.
            PurchaseItems = _orders.Select(o => new PurchaseListItem(o));
        }

        private IEnumerable<IPurchaseListItem> _purchaseItems;

        public IEnumerable<IPurchaseListItem> PurchaseItems
        {
            get => _purchaseItems;
            set
            {
                if (Equals(PurchaseItems, value)) return;
                _purchaseItems = value;

                RaisePropertyChanged(() => PurchaseItems);
            }
        }

        public IMvxAsyncCommand<IPurchaseListItem> PurchaseItemSelectedCommand { get; }

        private async Task PurchaseItemSelected(IPurchaseListItem purchaseListItem)
        {
            // If no order has a matching Id, FirstOrDefault yields null, and that null is what
            // ViewOrder receives.
            var order = _orders.FirstOrDefault(o => o.Id == purchaseListItem.Id);
            await _purchaseNavigationService.ViewOrder(order);
        }
    }
}
