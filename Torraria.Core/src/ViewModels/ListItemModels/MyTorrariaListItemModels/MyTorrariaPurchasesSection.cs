/*
 * Builds the purchases section: a fixed header plus one cell per recent order, drawn from the
 * order service. When the device is offline and the orders cache is not valid, or when the service
 * returns no orders, the section shows a single empty-state cell instead. Otherwise it shows at
 * most six purchase cells, each with its own command that opens that order through the purchase
 * navigation service. A "more purchases" button follows when there are more than six orders.
 * Cache-key notifications trigger rebuilds: an orders update rebuilds only the cells, and a
 * language update rebuilds the header as well.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Orders;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Torraria.Services.Caching;
using Torraria.Services.Services.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaPurchasesSection :
        MyTorrariaSection,
        IMyTorrariaPurchasesSection
    {
        private readonly IPurchaseNavigationService _purchaseNavigationService;
        private readonly IOrderService _orderService;
        private readonly ICache _cache;
        /// <summary>
        /// Caps the purchase cells; with 9 orders the section gets 6 purchase cells plus the "more"
        /// button (7 cells), with exactly 6 orders it gets 6 cells and no button.
        /// </summary>
        private static readonly int AmountPurchasesToShow = 6;
        protected override string SectionTrackingName => "purchases";

        public MyTorrariaPurchasesSection(IMvxNavigationService mvxNavigationService,
                                        ITorrariaAccountService accountService,
                                        IUserDialogService userDialogService,
                                        IConnectivityService connectivityService,
                                        IPurchaseNavigationService purchaseNavigationService,
                                        IOrderService orderService,
                                        IAnalyticsService analyticsService,
                                        ICache cache)
            : base(mvxNavigationService,
                   accountService, 
                   userDialogService,
                   connectivityService,
                   analyticsService)
        {
            _purchaseNavigationService = purchaseNavigationService;
            _orderService = orderService;
            _cache = cache;
        }

        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            return new MyTorrariaSectionHeaderCell
            {
                Icon = Icon.PurchaseHistory,
                Title = AppResources.Purchases,
                SubTitle = AppResources.EverythingYouHaveBoughtSoFar,
            };
        }
        
        public override async Task<IList<IListItem>> GetSectionCells()
        {
            IList<IListItem> sectionCells = new List<IListItem>();
            
            // Both conditions must hold to skip the service call; offline with a valid orders
            // cache still goes on to ask the order service.
            if (!ConnectivityService.IsConnected && !_cache.IsValidCache(Config.OrdersCacheKey))
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            var purchaseHistory = await _orderService.GetPurchasedOrders(false);

            // A null result and an empty sequence are treated the same: one empty-state cell and
            // nothing else.
            if (purchaseHistory is null || !purchaseHistory.Any())
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            foreach (var purchase in purchaseHistory.Take(AmountPurchasesToShow))
            {
                // Since C# 5 each foreach iteration has its own variable, so every command's
                // lambda opens the order it was built for, not the last one.
                sectionCells.Add(new MyTorrariaSectionPurchaseCell(purchase, new MvxAsyncCommand(() => ViewCarReport(purchase))));
            }

            // Compares the full count, not the taken count, so the button appears only when some
            // orders were left out by Take.
            if (purchaseHistory.Count() > AmountPurchasesToShow)
            {
                sectionCells.Add(new SecondaryButtonCell(AppResources.MorePurchases, new MvxAsyncCommand(ViewMorePurchases)));
            }

            return sectionCells;
        }

        private async Task ViewCarReport(Order order)
        {
            await _purchaseNavigationService.ViewOrder(order);
        } 
        
        private async Task ViewMorePurchases()
        {
            await NavigationService.Navigate<PurchasesViewModel>();
        }

        /// <summary>
        /// Uses the base helper, which also remembers this cell so the base's empty-state setters
        /// can change its texts later; the button text is set but the command is null.
        /// </summary>
        private MyTorrariaSectionEmptyStateCell GetEmptyStateCell()
        {
            return GetEmptyStateCell(
                title: AppResources.YouDoNotHaveAnyPurchasesYet,
                subtitle: AppResources.EverythingYouHaveBoughtAppearsHere,
                buttonText: AppResources.Search,
                command: null);
        }

        /// <summary>
        /// An orders update calls SetSectionCells, which refreshes the login flag and the cells but
        /// keeps the header; a language update calls SetViewCells so the header's localized texts
        /// are rebuilt too. Any other key is ignored.
        /// </summary>
        public override async Task OnCacheKeyUpdated(string e)
        {
            if (e == Config.OrdersCacheKey)
            {
                await SetSectionCells();
            }
            else if (e == Config.CurrentLanguageCacheKey)
            {
                await SetViewCells();
            }
        }
    }
}
