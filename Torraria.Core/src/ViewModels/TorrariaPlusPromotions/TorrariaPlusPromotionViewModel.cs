/*
 * Shows a promotion list made of a header cell, built from the promotion's title and subtitle,
 * followed by items from the factory service. Initialize builds the list, and once the view exists
 * the screen subscribes to cache and payment messages. A Paid payment message whose checkout URL
 * or in-app order id matches the factory's values starts a check for an active tier subscription.
 * That check either closes the screen with a true result or rebuilds the list. A cache update for
 * the tier subscription key rebuilds the list without refreshing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Payments;
using Torraria.Dto;
using Torraria.Dto.Payments;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Core.ViewModels.TorrariaPlusPromotions
{
    public class TorrariaPlusPromotionViewModel : NavigationViewModel<TorrariaPlusPromotionViewModelParameter, TorrariaPlusPromotionViewModelResult>
    {
        #region Fields

        private IList<IListItem> _listItems;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly ITorrariaPlusFactoryService _torrariaPlusFactoryService;
        private readonly IMvxMessenger _mvxMessenger;

        #endregion

        #region Properties

        public IList<IListItem> ListItems
        {
            get => _listItems;
            set
            {
                if (Equals(ListItems, value))
                    return;
                _listItems = value;
                RaisePropertyChanged(() => ListItems);
            }
        }

        #endregion

        public TorrariaPlusPromotionViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService, ITorrariaPlusFactoryService torrariaPlusFactoryService, IMvxMessenger mvxMessenger) : base(mvxLogProvider, mvxNavigationService)
        {
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _torrariaPlusFactoryService = torrariaPlusFactoryService;
            _mvxMessenger = mvxMessenger;
            Title = AppResources.TorrariaPlus;
        }

        /// <summary>
        /// The parameter carries no data, so nothing is read from it.
        /// </summary>
        public override
            void Prepare(TorrariaPlusPromotionViewModelParameter parameter)
        {
        }

        public override async Task Initialize()
        {
            await CreateListItems();
        }

        /// <summary>
        /// Subscribed here rather than in the constructor, so messages are only handled once the
        /// view exists.
        /// </summary>
        public override void ViewCreated()
        {
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
            AddSubscriptionToken(_mvxMessenger.Subscribe<PaymentUpdateMessage>(OnPaymentUpdateMessage));

            base.ViewCreated();
        }

        /// <summary>
        /// refresh is passed only to the factory call; the header always reads the promotion with
        /// false.
        /// </summary>
        private async Task CreateListItems(bool refresh = true)
        {
            var listItems = new List<IListItem>
            {
                await GetHeaderCell()
            };
            
            //Create PromotionList Items using the factory service
            listItems.AddRange(await _torrariaPlusFactoryService.CreateTorrariaPlusPromotionListItems(refresh));

            // The whole list is assigned at once with the header first; a new list instance never
            // equals the old one, so the change notification is always raised.
            ListItems = listItems;
        }

        /// <summary>
        /// The header is fixed as not expandable and takes its title and subtitle from the
        /// promotion.
        /// </summary>
        public async Task<IListItem> GetHeaderCell()
        {
            var torrariaPlusPromotion = await _torrariaTierSubscriptionService.GetTorrariaPlusPromotion(false);

            return new ListItemModels.MyTorrariaListItemModels.MyTorrariaSectionHeaderCell
            {
                Icon = Icon.TorrariaPlus,
                Title = torrariaPlusPromotion.Title,
                SubTitle = torrariaPlusPromotion.Subtitle,
                IsExpandable = false
            };
        }

        /// <summary>
        /// Closing with true tells the caller a subscription is active; if none is active yet, the
        /// list is rebuilt with refresh.
        /// </summary>
        private async Task SubscriptionPaid()
        {
            //Confirm subscription is valid
            if (await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription(false))
            {
                await NavigationService.Close(this, new TorrariaPlusPromotionViewModelResult(true));
            }
            else
            {
                await CreateListItems();
            }
        }

        public void OnPaymentUpdateMessage(PaymentUpdateMessage paymentUpdateMessage)
        {
            // All three must hold: a tier product code, a match on either the checkout URL or the
            // in-app order id held by the factory service, and a Paid status.
            if (ProductCodes.IsTorrariaTierProduct(paymentUpdateMessage.ProductCode)
                && ((_torrariaPlusFactoryService.MollieCheckoutUrl == paymentUpdateMessage.MollieCheckoutUrl)
                    || (_torrariaPlusFactoryService.InAppPurchaseOrderId == paymentUpdateMessage.OrderId))
                && paymentUpdateMessage.PaymentStatus == PaymentStatus.Paid)
            {
                // Started on the thread pool and not awaited, so the handler returns at once.
                _ = Task.Run(SubscriptionPaid);
            }
        }

        //On paid infos will refetch and store in db via a cache update
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            // Messages for any other cache key are ignored.
            if (cacheUpdateMessage.CacheKey == Config.TorrariaTierSubscriptionCacheKey)
            {
                // Rebuilt in the background whenever the cached tier subscription changes, from the
                // subscription just stored: fetching it again would store it again and come back here.
                _ = Task.Run(() => CreateListItems(refresh: false));
            }
        }
    }
}
