/*
 * Builds the list items for the Torraria Plus section and runs the start, restore and cancel
 * actions behind its buttons. CreateTorrariaPlusPromotionListItems loads the subscription,
 * promotion and product into fields, then builds one of two layouts depending on whether an active
 * tier subscription exists; the cell builders read those fields. The commands mark the buttons of
 * the last built list busy through SetButtonsBusy. Starting a subscription creates an order id,
 * and after the user confirms, the returned checkout URL goes to the Mollie payment service.
 */
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels;
using Torraria.Core.ViewModels.UserRatings;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Account;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torraria.Core.Services
{
    public class TorrariaPlusFactoryService : ITorrariaPlusFactoryService
    {
        private readonly IMvxNavigationService _mvxNavigationService;
        private readonly IUserDialogService _userDialogService;
        private readonly ISubscriptionService _subscriptionService;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly ILocalizationService _localizationService;
        private readonly IProductsService _productsService;
        private readonly IMolliePurchaseService _molliePurchaseService;

        /// <summary>
        /// Filled by CreateTorrariaPlusPromotionListItems; the cell builders and dialogs read
        /// whatever the most recent call stored.
        /// </summary>
        private Domain.Models.Payments.ProductPromotion _torrariaPlusPromotion;
        private Domain.Models.Product _torrariaPlusProduct;
        private Domain.Models.Payments.TorrariaTierSubscription _torrariaTierSubscription;

        /// <summary>
        /// Holds the last built list so that SetButtonsBusy can reach the button cells. It stays
        /// null until CreateTorrariaPlusPromotionListItems has run, and then the busy toggles do
        /// nothing.
        /// </summary>
        private IList<IListItem> _sectionCells;

        /// <summary>
        /// Set only on the path where the user confirmed payment, to the checkout URL returned by
        /// the subscription service.
        /// </summary>
        public string MollieCheckoutUrl { get; set; }

        /// <summary>
        /// A new Guid for each start attempt, passed to StartTorrariaPlusSubscription; it keeps its
        /// value after the attempt ends.
        /// </summary>
        public Guid? InAppPurchaseOrderId { get; set; }

        public IMvxAsyncCommand StartSubscriptionCommand { get; }

        public IMvxAsyncCommand RestoreSubscriptionsCommand { get; }

        public IMvxAsyncCommand CancelSubscriptionCommand { get; }

        public TorrariaPlusFactoryService(
            IMvxNavigationService mvxNavigationService,
            IUserDialogService userDialogService,
            ISubscriptionService subscriptionService,
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService,
            ILocalizationService localizationService,
            IProductsService productsService,
            IMolliePurchaseService molliePurchaseService)
        {
            _mvxNavigationService = mvxNavigationService;
            _userDialogService = userDialogService;
            _subscriptionService = subscriptionService;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _localizationService = localizationService;
            _productsService = productsService;
            _molliePurchaseService = molliePurchaseService;

            // The commands are created once, so every list built by this instance shares the same
            // command objects.
            StartSubscriptionCommand = new MvxAsyncCommand(StartSubscription);
            RestoreSubscriptionsCommand = new MvxAsyncCommand(RestoreSubscriptions);
            CancelSubscriptionCommand = new MvxAsyncCommand(CancelSubscription);
        }

        /// <summary>
        /// refresh is passed to all three loads, so false builds from cached data. The
        /// active-subscription check always uses refreshCache false, reading the cache that the
        /// awaited loads just before it may have refreshed.
        /// </summary>
        public async Task<IList<IListItem>> CreateTorrariaPlusPromotionListItems(bool refresh = true)
        {
            _torrariaTierSubscription = await _torrariaTierSubscriptionService.GetTorrariaTierSubscription(refresh: refresh);
            _torrariaPlusPromotion = await _torrariaTierSubscriptionService.GetTorrariaPlusPromotion(refreshCache: refresh);
            _torrariaPlusProduct = await _productsService.GetProduct("torraria_tier_plus_subscription", refresh: refresh);

            if (await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription(refreshCache: false))
            {
                _sectionCells = CreateHasSubscriptionCells();
            }
            else
            {
                _sectionCells = CreateNoSubscriptionCells();
            }

            // The stored list is the same instance the caller receives, so SetButtonsBusy changes
            // the very cells being shown.
            return _sectionCells;
        }

        /// <summary>
        /// Row order: benefit bullets, border, status, the state-dependent rows, border, restore
        /// button, then the privacy and terms cell.
        /// </summary>
        private IList<IListItem> CreateHasSubscriptionCells()
        {
            var list = CreateBenefitBulletPoints();
            list.Add(new BorderListItemModel());
            list.Add(CreateSubscriptionStatusCell());
            // A running (active or paid) subscription shows the next payment date and a cancel
            // button. A failed, pending, cancelled or expired one shows the end date and a start
            // button instead.
            if (_torrariaTierSubscription?.Status == Dto.Payments.PaymentStatus.Active ||
                _torrariaTierSubscription?.Status == Dto.Payments.PaymentStatus.Paid)
            {

                list.Add(CreateNextPaymentDateCell());
                list.Add(new SecondaryButtonCell(AppResources.CancelSubscription, CancelSubscriptionCommand));
            }
            else
            {
                // The cancellation row appears only when a cancellation date is set, and it comes
                // before the end date row.
                if (_torrariaTierSubscription?.CancellationDate != null)
                {
                    list.Add(CreateSubscriptionCancelledCell());
                }
                list.Add(CreateSubscriptionEndsCell());
                list.Add(GetStartSubscriptionCell());
            }
            list.Add(new BorderListItemModel());
            list.Add(CreateRestoreSubscriptionsCell());
            list.Add(new PrivacyAndTermsAndConditionsCell(_torrariaPlusPromotion));
            return list;
        }

        /// <summary>
        /// Without an active subscription there are no status rows: bullets, start button, border,
        /// restore button, then privacy and terms.
        /// </summary>
        private IList<IListItem> CreateNoSubscriptionCells()
        {
            var list = CreateBenefitBulletPoints();
            list.Add(GetStartSubscriptionCell());
            list.Add(new BorderListItemModel());
            list.Add(CreateRestoreSubscriptionsCell());
            list.Add(new PrivacyAndTermsAndConditionsCell(_torrariaPlusPromotion));
            return list;
        }

        /// <summary>
        /// One bullet per promotion point, built from its key and value. A null promotion or null
        /// points yields a new empty list, so callers can always append to the result.
        /// </summary>
        private List<IListItem> CreateBenefitBulletPoints()
        {
            return _torrariaPlusPromotion?.Points
                ?.Select(p => new BulletPointListitemModel(p.Key, p.Value))
                .OfType<IListItem>()
                .ToList() ?? new List<IListItem>();
        }

        /// <summary>
        /// The button label and secondary text come from the loaded promotion, not from
        /// AppResources.
        /// </summary>
        private IListItem GetStartSubscriptionCell()
            => new PrimaryButtonDetailedCell(_torrariaPlusPromotion.StartSubscriptionText, StartSubscriptionCommand, _torrariaPlusPromotion.StartSubscriptionSecondaryText);

        private IListItem CreateSubscriptionTypeCell()
        {
            var subscriptionType = _localizationService.Translate(_torrariaTierSubscription?.ProductId);
            return new MyTorrariaSectionKeyValueCell($"{AppResources.Subscription}:", subscriptionType);
        }

        /// <summary>
        /// Each key/value row appends a colon to its translated label, so a label "Cancelled"
        /// renders as "Cancelled:" beside the value.
        /// </summary>
        private IListItem CreateSubscriptionCancelledCell()
            => new MyTorrariaSectionKeyValueCell($"{AppResources.SubscriptionCancelled}:", _torrariaTierSubscription?.CancellationDate.AsString());

        /// <summary>
        /// The end date is converted to local time before it is formatted.
        /// </summary>
        private IListItem CreateSubscriptionEndsCell()
            => new MyTorrariaSectionKeyValueCell($"{AppResources.SubscriptionEnds}:", _torrariaTierSubscription?.SubscriptionEndsDate.Value.ToLocalTime().AsString());

        private IListItem CreateSubscriptionStatusCell()
            => new MyTorrariaSectionKeyValueCell($"{AppResources.SubscriptionStatus}:", _torrariaTierSubscription.Status.AsString());

        /// <summary>
        /// Joins the local end date and the product's euro price with " - ". A missing product
        /// interpolates as empty, leaving nothing after the dash.
        /// </summary>
        private IListItem CreateNextPaymentDateCell()
            => new MyTorrariaSectionKeyValueCell($"{AppResources.NextPayment}:", $"{_torrariaTierSubscription?.SubscriptionEndsDate.Value.ToLocalTime().AsString()} - {_torrariaPlusProduct?.PriceInEuros}");

        private IListItem CreateRestoreSubscriptionsCell()
            => new SecondaryButtonCell(AppResources.RestoreSubscriptions, RestoreSubscriptionsCommand);

        /// <summary>
        /// Marks the buttons busy, requests a new subscription under a fresh order id, and opens
        /// the Mollie payment only when a checkout URL is returned and confirmed.
        /// </summary>
        private async Task StartSubscription()
        {
            SetButtonsBusy(true);
            InAppPurchaseOrderId = Guid.NewGuid();

            var subscriptionResponse = await _subscriptionService.StartTorrariaPlusSubscription(InAppPurchaseOrderId);
            if (subscriptionResponse == null)
            {
                return;
            }

            // The URL check runs first, so no dialog appears for an empty URL. Both an empty URL
            // and a declined dialog fall to the else branch, which clears the busy state.
            if (!string.IsNullOrEmpty(subscriptionResponse.CheckoutUrl) && await ConfirmContinueToPayment())
            {
                MollieCheckoutUrl = subscriptionResponse.CheckoutUrl;
                await _molliePurchaseService.MakeMolliePayment(subscriptionResponse.CheckoutUrl);
            }
            else
            {
                SetButtonsBusy(false);
            }
        }

        /// <summary>
        /// The message is formatted with the product price; a missing product passes null, which
        /// string.Format renders as empty text.
        /// </summary>
        private async Task<bool> ConfirmContinueToPayment()
        {
            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.StartFreeTrial,
                Message = string.Format(AppResources.StartMollieMandateAccountExplanation, _torrariaPlusProduct?.Price),
                CancelText = AppResources.Cancel,
                OkText = AppResources.Okay
            };
            return await _userDialogService.ConfirmAsync(confirmConfig);
        }

        /// <summary>
        /// The finally block clears the busy state on every exit, including the early return when
        /// nothing was restored and any thrown exception.
        /// </summary>
        private async Task RestoreSubscriptions()
        {
            try
            {
                SetButtonsBusy(true);
                var subscriptionsRestored = await _subscriptionService.RestoreSubscriptions();
                if (!subscriptionsRestored)
                {
                    return;
                }

                // Reads the cached subscription state after the restore call instead of forcing a
                // refresh.
                if (await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription(refreshCache: false))
                {
                    await _userDialogService.AlertAsync(AppResources.SubscriptionsRestored);
                }
                else
                {
                    var confirmConfig = new ConfirmConfig
                    {
                        Title = AppResources.YouHaveNoActiveSubscriptions,
                        Message = AppResources.YouHaveNoActiveSubscriptionsExplanation,
                        OkText = AppResources.Contact
                    };
                    // Only the Contact choice leads to the rating screen, which opens with a new,
                    // empty UserRatingFeedback.
                    var contact = await _userDialogService.ConfirmAsync(confirmConfig);
                    if (contact)
                    {
                        await _mvxNavigationService.Navigate<RatingViewModel, RatingViewModelParameter, RatingViewModelResult>(new RatingViewModelParameter(new UserRatingFeedback()));
                    }
                }
            }
            finally
            {
                SetButtonsBusy(false);
            }
        }

        /// <summary>
        /// The buttons stay busy through both the confirmation dialog and the cancel call. The list
        /// is not rebuilt here, so the rows keep showing the old status until
        /// CreateTorrariaPlusPromotionListItems runs again.
        /// </summary>
        private async Task CancelSubscription()
        {
            try
            {
                SetButtonsBusy(true);
                var confirmCancellation = await ConfirmCancelSubscription();
                if (confirmCancellation)
                {
                    await _subscriptionService.CancelTorrariaTierSubscription();
                }
            }
            finally
            {
                SetButtonsBusy(false);
            }
        }

        /// <summary>
        /// No button texts are set, so Acr.UserDialogs uses ConfirmConfig's default OK and Cancel
        /// texts.
        /// </summary>
        private async Task<bool> ConfirmCancelSubscription()
        {
            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.CancelSubscription,
                Message = AppResources.ConfirmCancelSubscription
            };
            return await _userDialogService.ConfirmAsync(confirmConfig);
        }

        /// <summary>
        /// Sets IsBusy on each item in the stored list that implements IButtonCell and leaves all
        /// other rows untouched.
        /// </summary>
        private void SetButtonsBusy(bool isBusy)
        {
            _sectionCells
                ?.OfType<IButtonCell>()
                ?.ToList()
                ?.ForEach(b => b.IsBusy = isBusy);
        }
    }
}
