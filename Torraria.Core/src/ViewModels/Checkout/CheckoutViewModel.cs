/*
 * Drives the checkout screen for one product bought for a licence plate. Prepare takes the
 * checkout item and picks a default payment mechanism by platform. Initialize loads the product,
 * then Reload fetches the checkout data, promotion cells, bundle offers and credit status into
 * bindable properties. The pay-now, voucher, credit and bundle commands each start a purchase
 * through a different service. Payment and cache results arrive later as messenger messages
 * subscribed in ViewCreated, which either close the view with a result or show a failure alert.
 * IsPurchasing and the loading dialog are shared by all these paths, and each payment mechanism
 * sets and clears them at different points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.Bundles;
using Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels;
using Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.EventTracking.Helpers;
using Torraria.Domain.EventTracking.Recommended;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Bundles;
using Torraria.Domain.Models.Checkout;
using Torraria.Domain.Models.Payments;
using Torraria.Dto;
using Torraria.Dto.Payments;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Torraria.Core.Localization.Translations;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Plugin.InAppBilling;
using Xamarin.Essentials;

namespace Torraria.Core.ViewModels.Checkout
{
    /// <summary>
    /// The result's PaymentStatus is Success, Aborted, or the status carried by a payment message,
    /// depending on which path closes the view.
    /// </summary>
    public class CheckoutViewModel : NavigationViewModel<CheckoutViewModelParameter, CheckoutViewModelResult>
    {
        private readonly IUserDialogService _userDialogService;
        private readonly IAppPlatform _appPlatform;
        private readonly ICarService _carService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IOrderService _orderService;
        private readonly IPlayStoreInAppPurchaseService _playStoreInAppPurchaseService;
        private readonly IAppStoreInAppPurchaseService _appStoreInAppPurchaseService;
        private readonly IMolliePurchaseService _molliePurchaseService;
        private readonly IVoucherCodePurchaseService _voucherCodePurchaseService;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IProductsService _productsService;
        private readonly IProductBundlesService _productBundlesService;
        private readonly ICheckoutService _checkoutService;
        private readonly IBundlePromotionsService _bundlePromotionsService;
        private readonly ILocalizationService _localizationService;
        /// <summary>
        /// _checkoutItem is the item passed to Prepare, and pay-now, voucher and credit act on it.
        /// _bundleCheckoutItem is created only when a bundle is bought, and it lets payment
        /// messages for that bundle be told apart from messages for the main item.
        /// </summary>
        private CheckoutItem _checkoutItem;
        private CheckoutItem _bundleCheckoutItem;
        /// <summary>
        /// _checkoutProduct is the discount product when the checkout data has one, otherwise the
        /// regular product, and it supplies the receipt title and the price. _product is looked up
        /// by code in Initialize and supplies the id for the checkout data request and the
        /// analytics fields.
        /// </summary>
        private Product _checkoutProduct;
        private CheckoutDataResponse _checkoutData;
        private Product _product;
        /// <summary>
        /// Starts as the platform default set in Prepare. On Android the user's choice replaces it
        /// each time PayNow runs, and both PayNow's branches and its finally block read it.
        /// </summary>
        private PaymentMechanism _selectedPaymentMethod;
        private PaymentMechanism SelectedPaymentMethod
        {
            get => _selectedPaymentMethod;
            set
            {
                // Every bindable setter in this class returns early on an unchanged value, so
                // bindings are told only about real changes.
                if (_selectedPaymentMethod == value) return;
                _selectedPaymentMethod = value;
                RaisePropertyChanged(() => SelectedPaymentMethod);
            }
        }

        public IMvxAsyncCommand CancelCommand { get; }
        private IMvxAsyncCommand _payNowCommand;
        /// <summary>
        /// Assigned in Prepare rather than the constructor because it needs the checkout item. The
        /// setter raises a change so bindings see the command once it is assigned.
        /// </summary>
        public IMvxAsyncCommand PayNowCommand
        {
            get => _payNowCommand;
            set
            {
                if (Equals(_payNowCommand, value)) return;
                _payNowCommand = value;
                RaisePropertyChanged(() => PayNowCommand);
            }
        }

        private IMvxAsyncCommand _openVouchercodePaymentDialogCommand;
        public IMvxAsyncCommand OpenVouchercodePaymentDialogCommand
        {
            get => _openVouchercodePaymentDialogCommand;
            set
            {
                if (Equals(_openVouchercodePaymentDialogCommand, value)) return;
                _openVouchercodePaymentDialogCommand = value;
                RaisePropertyChanged(() => OpenVouchercodePaymentDialogCommand);
            }
        }

        /// <summary>
        /// Reload sets this to false while loading and back to true afterwards, even when the load
        /// throws.
        /// </summary>
        private bool _initialised;
        public bool Initialised
        {
            get => _initialised;
            set
            {
                if (_initialised == value) return;
                _initialised = value;
                RaisePropertyChanged(() => Initialised);
            }
        }

        /// <summary>
        /// PayNow, BuyWithOneCredit and the voucher dialog set this. After a payment routed through
        /// _molliePurchaseService, PayNow leaves it true. It is then cleared by
        /// BundlePaymentUpdate, or by CheckoutItemPaymentUpdate on a non-success status.
        /// </summary>
        private bool _isPurchasing;
        public bool IsPurchasing
        {
            get => _isPurchasing;
            set
            {
                if (_isPurchasing == value) return;
                _isPurchasing = value;
                RaisePropertyChanged(() => IsPurchasing);
            }
        }

        private string _receiptTitleLabel;
        public string ReceiptTitleLabel
        {
            get => _receiptTitleLabel;
            set
            {
                if (string.Equals(_receiptTitleLabel, value, StringComparison.Ordinal)) return;
                _receiptTitleLabel = value;
                RaisePropertyChanged(() => ReceiptTitleLabel);
            }
        }

        private string _totalPrice;
        public string TotalPrice
        {
            get => _totalPrice;
            set
            {
                if (string.Equals(_totalPrice, value, StringComparison.Ordinal)) return;
                _totalPrice = value;
                RaisePropertyChanged(() => TotalPrice);
            }
        }

        public string DoYouHaveAVoucherCodeLabel => AppResources.DoYouHaveAVoucherCode;

        private string _payNowButtonText;
        public string PayNowButtonText
        {
            get => _payNowButtonText;
            set
            {
                if (string.Equals(_payNowButtonText, value, StringComparison.Ordinal)) return;
                _payNowButtonText = value;
                RaisePropertyChanged(() => PayNowButtonText);
            }
        }

        private IList<ICheckoutProductPromotionCell> _checkoutProductPromotionCells;

        public IList<ICheckoutProductPromotionCell> CheckoutProductPromotionCells
        {
            get => _checkoutProductPromotionCells;
            set
            {
                if (Equals(CheckoutProductPromotionCells, value)) return;
                _checkoutProductPromotionCells = value;
                RaisePropertyChanged(() => CheckoutProductPromotionCells);
            }
        }

        public string BundlePromotionTitle => AppResources.BuyABundleAndSave;
        public string OrLabel => AppResources.Or;
        /// <summary>
        /// True when credits exist or the bundle list has at least one cell. For example, no
        /// credits and an empty list give false, and a null list gives null == true, which is also
        /// false. Because the value is computed, the setters of HasProductCredits and
        /// BundlePromotions raise its change themselves.
        /// </summary>
        public bool OrLabelVisible => HasProductCredits || BundlePromotions?.Any() == true;

        private IList<IBundlePromotionCell> _bundlePromotions;

        public IList<IBundlePromotionCell> BundlePromotions
        {
            get => _bundlePromotions;
            set
            {
                if (Equals(BundlePromotions, value)) return;
                _bundlePromotions = value;
                RaisePropertyChanged(() => OrLabelVisible);
                RaisePropertyChanged(() => BundlePromotions);
            }
        }

        private bool _hasProductCredits;

        public bool HasProductCredits
        {
            get => _hasProductCredits;
            set
            {
                if (_hasProductCredits == value) return;
                _hasProductCredits = value;
                RaisePropertyChanged(() => OrLabelVisible);
                RaisePropertyChanged(() => HasProductCredits);
            }
        }

        private string _availableCreditsText;

        public string AvailableCreditsText
        {
            get => _availableCreditsText;
            set
            {
                if (string.Equals(_availableCreditsText, value, StringComparison.Ordinal)) return;
                _availableCreditsText = value;
                RaisePropertyChanged(() => AvailableCreditsText);
            }
        }

        public string BuyWithOneCreditLabel => AppResources.BuyWithOneCredit;
        public string BuyMoreCreditsLabel => AppResources.BuyMoreCredits;
        public IMvxAsyncCommand BuyWithOneCreditCommand { get; }
        public IMvxAsyncCommand BuyMoreCreditsCommand { get; }

        private bool _canPayWithVoucher;

        /// <summary>
        /// Copied from the checkout data in SetCheckoutData. The setter is private, so only that
        /// load changes it.
        /// </summary>
        public bool CanPayWithVoucher
        {
            get => _canPayWithVoucher;
            private set
            {
                if (_canPayWithVoucher == value) return;
                _canPayWithVoucher = value;
                RaisePropertyChanged(() => CanPayWithVoucher);
            }
        }

        public CheckoutViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IUserDialogService userDialogService,
            IAppPlatform appPlatform,
            ICarService carService,
            IAnalyticsService analyticsService,
            IOrderService orderService,
            IPlayStoreInAppPurchaseService playStoreInAppPurchaseService,
            IAppStoreInAppPurchaseService appStoreInAppPurchaseService,
            IMolliePurchaseService molliePurchaseService,
            IVoucherCodePurchaseService voucherCodePurchaseService,
            IMvxMessenger mvxMessenger,
            IProductsService productsService,
            IProductBundlesService productBundlesService,
            ICheckoutService checkoutService,
            IBundlePromotionsService bundlePromotionsService,
            ILocalizationService localizationService
        )
            : base(mvxLogProvider, mvxNavigationService)
        {
            _userDialogService = userDialogService;
            _appPlatform = appPlatform;
            _carService = carService;
            _analyticsService = analyticsService;
            _orderService = orderService;
            _playStoreInAppPurchaseService = playStoreInAppPurchaseService;
            _appStoreInAppPurchaseService = appStoreInAppPurchaseService;
            _molliePurchaseService = molliePurchaseService;
            _voucherCodePurchaseService = voucherCodePurchaseService;
            _mvxMessenger = mvxMessenger;
            _productsService = productsService;
            _productBundlesService = productBundlesService;
            _checkoutService = checkoutService;
            _bundlePromotionsService = bundlePromotionsService;
            _localizationService = localizationService;

            // PayNowCommand and OpenVouchercodePaymentDialogCommand are not created here; Prepare
            // builds them once the checkout item is known.
            CancelCommand = new MvxAsyncCommand(Cancel);
            BuyWithOneCreditCommand = new MvxAsyncCommand(BuyWithOneCredit);
            BuyMoreCreditsCommand = new MvxAsyncCommand(BuyMoreCredits);

            Title = string.Empty;
        }

        public override void Prepare(CheckoutViewModelParameter parameter)
        {
            _checkoutItem = parameter.CheckoutItem;
            Title = ReceiptTitleLabel;

            // iOS defaults to the App Store in-app purchase and Android to SOFORT. Any other
            // platform keeps whatever value the field already holds.
            SelectedPaymentMethod = _appPlatform.Platform switch
            {
                Platform.iOS => PaymentMechanism.AppleInAppPurcase,
                Platform.Android => PaymentMechanism.SOFORT,
                _ => SelectedPaymentMethod
            };

            // The lambdas read the _checkoutItem field when they run, not when they are created.
            PayNowCommand = new MvxAsyncCommand(async () => await PayNow(_checkoutItem));
            OpenVouchercodePaymentDialogCommand =
                new MvxAsyncCommand(async () => await OpenVouchercodePaymentDialog(_checkoutItem));
        }

        public override async Task Initialize()
        {
            // The product is loaded before Reload because SetCheckoutData needs its Id.
            _product = await _productsService.GetProduct(_checkoutItem.ProductCode, false);
            await Reload();

            // Sent after Reload so that the promotion count reflects the loaded cells; with no
            // cells the count is 0.
            _analyticsService.TrackEvent(new BeginCheckoutEvent(
                productName: _product.Name,
                productCode: _product.Code,
                productPrice: _product.Price,
                licensePlate: _checkoutItem.LicensePlateNumber,
                productPromotionsCount: CheckoutProductPromotionCells?.Count ?? 0
            ));
        }

        private async Task Reload()
        {
            // The finally block hides the loading dialog and sets Initialised back to true even
            // when SetCheckoutData throws. The exception still propagates to the caller.
            try
            {
                Initialised = false;
                _userDialogService.ShowLoading(AppResources.Loading);
                await SetCheckoutData();
            }
            finally
            {
                _userDialogService.HideLoading();
                Initialised = true;
            }
        }

        private async Task SetCheckoutData()
        {
            _checkoutData = await _checkoutService.GetCheckoutData(_checkoutItem.LicensePlateNumber, _product.Id);

            // Null checkout data ends the screen: CloseView is awaited and nothing else is filled
            // in, so earlier values stay in place.
            if (_checkoutData == null)
            {
                await CloseView();
                return;
            }

            CanPayWithVoucher = _checkoutData.CanPayWithVoucher;

            // Promotion cells are built before the bundle cells. The bundle step also sets
            // HasProductCredits, which together with BundlePromotions drives OrLabelVisible.
            CreateCheckoutPromotionListItems(_checkoutData?.CheckoutProductPromotions);
            await CreateBundlePromotionListItems();

            // A discount product wins over the regular one, so both the receipt title and
            // TotalPrice use the discount product when it is present.
            _checkoutProduct = _checkoutData?.DiscountProduct ?? _checkoutData?.Product;
            ReceiptTitleLabel = _checkoutProduct?.Name;

            PayNowButtonText = _checkoutData.BuyNowButtonText;

            UpdatePricing();
        }

        /// <summary>
        /// Rebuilds the promotion cell list from scratch on each call, and a null input yields an
        /// empty list rather than null. Only promotions with a non-empty ActionButtonNavigationUrl
        /// get a button command; the rest get a cell built without one.
        /// </summary>
        private void CreateCheckoutPromotionListItems(IList<CheckoutProductPromotion> productPromotions)
        {
            var checkoutPromotionListItems = new List<ICheckoutProductPromotionCell>();

            if (productPromotions == null)
            {
                CheckoutProductPromotionCells = checkoutPromotionListItems;
                return;
            }

            foreach (var promotion in productPromotions)
            {
                if (!string.IsNullOrEmpty(promotion.ActionButtonNavigationUrl))
                    checkoutPromotionListItems.Add(
                        new CheckoutProductPromotionCell(
                            promotion,
                            GetPromotionCellCommand(promotion.ActionButtonNavigationUrl)
                        ));
                else
                    checkoutPromotionListItems.Add(
                        new CheckoutProductPromotionCell(
                            promotion
                        ));
            }

            CheckoutProductPromotionCells = checkoutPromotionListItems;
        }

        /// <summary>
        /// Fetches bundle promotions for the main product code. With none, the list is set to empty
        /// and credit data is not refreshed, so HasProductCredits keeps its last value. With some,
        /// credit data is refreshed first, because anyone holding credits is shown no bundle
        /// offers. Otherwise each promotion becomes a cell whose command calls PurchaseBundle for
        /// that promotion.
        /// </summary>
        private async Task CreateBundlePromotionListItems()
        {
            var bundlePromotions = await _bundlePromotionsService.GetBundlePromotions(_checkoutItem.ProductCode);
            if (bundlePromotions == null  || !bundlePromotions.Any())
            {
                BundlePromotions = new List<IBundlePromotionCell>();
                return;
            }
            
            await SetBundleCreditData();
            
            try
            {
                if (HasProductCredits)
                {
                    BundlePromotions = new List<IBundlePromotionCell>();
                }
                else
                {
                    BundlePromotions =
                        (bundlePromotions?.Select(bp => new BundlePromotionCell(
                            bp,
                            new MvxAsyncCommand(async () =>
                            {
                                await PurchaseBundle(bp);
                            }),
                        _localizationService.GetCurrentLanguage()))?.OfType<IBundlePromotionCell>())?.ToList();
                }
            }
            finally
            {
                // Raised in finally so the separator label is re-evaluated even if building the
                // cells throws.
                await RaisePropertyChanged("OrLabelVisible");
            }
        }

        private async Task SetBundleCreditData()
        {
            // HasProductCredits is false when no bundle is found for the product.
            // AvailableCreditsText is written only when credits exist, so once they run out it
            // keeps its previous text while HasProductCredits turns false.
            ProductBundle productBundle = await _productBundlesService.GetProductBundleFromSingleProduct(_checkoutItem.ProductCode);

            HasProductCredits = productBundle?.HasCredit() ?? false;

            if (!HasProductCredits)
            {
                return;
            }

            AvailableCreditsText = string.Format(AppResources.YouHaveXCreditsAvailable, productBundle.AvailableCredits());
        }

        private void UpdatePricing()
        {
            // Any exception while reading the price, including one from a null _checkoutProduct,
            // is dropped, and TotalPrice keeps its previous value.
            try
            {
                TotalPrice =  _checkoutProduct.PriceInEuros;
            }
            catch (Exception)
            {
                // suppress
            }
        }

        public override void ViewCreated()
        {
            // The subscriptions are added only once the view exists, so this instance does not
            // handle payment or cache messages sent before then.
            AddSubscriptionToken(_mvxMessenger.Subscribe<PaymentUpdateMessage>(OnPaymentUpdateMessage));
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));

            base.ViewCreated();
        }

        private void OnPaymentUpdateMessage(PaymentUpdateMessage paymentUpdateMessage)
        {
            // A message belongs to the main item when its code matches the item passed in, the
            // regular product or the discount product. Only otherwise is it compared with the
            // bundle item, so a code matching both is treated as the main item.
            if (paymentUpdateMessage.ProductCode == _checkoutItem.ProductCode ||
                paymentUpdateMessage.ProductCode == _checkoutData?.Product?.Code ||
                paymentUpdateMessage.ProductCode == _checkoutData?.DiscountProduct?.Code
            )
            {
                CheckoutItemPaymentUpdate(paymentUpdateMessage);
            }
            else if (_bundleCheckoutItem?.ProductCode == paymentUpdateMessage.ProductCode)
            {
                BundlePaymentUpdate(paymentUpdateMessage);
            }
        }

        /// <summary>
        /// A successful bundle purchase does not close the checkout; it only shows a two-second
        /// toast. The bundle list is refreshed separately when the bundles cache message arrives,
        /// and IsPurchasing is cleared in both outcomes.
        /// </summary>
        private void BundlePaymentUpdate(PaymentUpdateMessage paymentUpdateMessage)
        {
            try
            {
                if (paymentUpdateMessage.PaymentStatus == PaymentStatus.Success)
                {
                    _userDialogService.Toast(AppResources.ThanksForYourPurchase, TimeSpan.FromSeconds(2));
                }
                else
                {
                    PaymentFailed();
                }
            }
            finally
            {
                IsPurchasing = false;
            }

        }

        private void CheckoutItemPaymentUpdate(PaymentUpdateMessage paymentUpdateMessage)
        {
            // On success the close runs on Task.Run, detached from the message handler, and
            // IsPurchasing is left unchanged. On any other status the failure alert is shown and
            // the flag is cleared.
            if (paymentUpdateMessage.PaymentStatus == PaymentStatus.Success)
            {
                Task.Run(async () => await CheckoutItemPurchased(paymentUpdateMessage));
            }
            else
            {
                PaymentFailed();
                IsPurchasing = false;
            }
        }

        private async Task CheckoutItemPurchased(PaymentUpdateMessage paymentUpdateMessage)
        {
            await NavigationService.Close(this, new CheckoutViewModelResult(paymentUpdateMessage.PaymentStatus));
        }

        private void PaymentFailed()
        {
            _userDialogService.Alert(AppResources.PaymentFailed);
        }

        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            // Reacts to three cache keys. A new subscription tier value reloads all checkout data,
            // and a null new value is ignored. A bundles change rebuilds only the bundle cells and
            // credit data. An orders change checks again whether the main item is now owned and,
            // if so, closes with Success. Each runs on Task.Run, so the handler returns before the
            // work finishes.
            if (cacheUpdateMessage.CacheKey == Config.TorrariaTierSubscriptionCacheKey)
            {
                if (cacheUpdateMessage.NewValue != null)
                {
                    Task.Run(async () => await Reload());
                }
            }
            else if (cacheUpdateMessage.CacheKey == Config.ProductBundlesCacheKey)
            {
                Task.Run(async () => await CreateBundlePromotionListItems());
            }
            else if (cacheUpdateMessage.CacheKey == Config.OrdersCacheKey)
            {
                Task.Run(async () =>
                {
                    // Unlike HasPurchasedCheckoutItem, this path closes with no alert, and any
                    // exception from the close is dropped.
                    if (await _orderService.HasPurchasedCheckoutItem(_checkoutItem, false))
                    {
                        _userDialogService.HideLoading();
                        try
                        {
                            await NavigationService.Close(this, new CheckoutViewModelResult(PaymentStatus.Success));
                        }
                        catch (Exception)
                        {
                            // suppress
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Buys a bundle through the same PayNow flow as the main item. The product is looked up by
        /// the promotion's ProductId, and two analytics events go out with the main item's licence
        /// plate and promotion count. _bundleCheckoutItem is stored before paying so that
        /// OnPaymentUpdateMessage can route the later result to BundlePaymentUpdate. The bundle
        /// item carries an empty licence plate.
        /// </summary>
        private async Task PurchaseBundle(BundlePromotion bundlePromotion)
        {
            var product = await _productsService.GetProduct(bundlePromotion.ProductId);
            
            _analyticsService.TrackEvent(new CheckoutBundleClickEvent(bundlePromotion, product.Code));
            _analyticsService.TrackEvent(
                new BeginCheckoutEvent(product.Name, product.Code, product.Price, _checkoutItem.LicensePlateNumber,
                    CheckoutProductPromotionCells?.Count ?? 0));

            _bundleCheckoutItem = new CheckoutItem(product.Code, string.Empty);
            await PayNow(_bundleCheckoutItem);
        }

        private Task Cancel()
        {
            // This is the only path in this class that closes with Aborted.
            return NavigationService.Close(this, new CheckoutViewModelResult(PaymentStatus.Aborted));
        }

        /// <summary>
        /// Builds the command for a promotion's action button. A URL that IsWebUrl accepts opens in
        /// the system browser through Browser.OpenAsync; anything else goes to
        /// NavigationService.Navigate as a route. If building throws, null is returned and the cell
        /// is created with no command.
        /// </summary>
        private IMvxAsyncCommand GetPromotionCellCommand(string buttonActionUrl)
        {
            try
            {
                if (buttonActionUrl.IsWebUrl())
                    return new MvxAsyncCommand(async () => await Browser.OpenAsync(buttonActionUrl));
                return new MvxAsyncCommand(async () => await NavigationService.Navigate(buttonActionUrl));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs one purchase attempt for the given item. It shows the loading dialog, sets
        /// IsPurchasing, and stops if the item is already owned, in which case that check has also
        /// closed the view. The car report cache for the plate is cleared before paying. On Android
        /// the user picks a mechanism on every attempt, with SOFORT preselected, and AndroidMollie
        /// is used if the selection screen returns null. At most one payment branch runs.
        /// </summary>
        private async Task PayNow(CheckoutItem checkoutItem)
        {
            try
            {
                _userDialogService.ShowLoading(AppResources.Purchasing);

                IsPurchasing = true;

                if (await HasPurchasedCheckoutItem(checkoutItem))
                {
                    return;
                }

                _carService.RemoveCarReportCache(checkoutItem.LicensePlateNumber);

                if (_appPlatform.Platform == Platform.Android)
                {
                    var result =
                        await NavigationService.Navigate<PaymentMechanismSelectionViewModel,
                            PaymentMechanismSelectionViewModelParameter, PaymentMechanismSelectionViewModelResult
                        >(new PaymentMechanismSelectionViewModelParameter(PaymentMechanism.SOFORT));
                    SelectedPaymentMethod = result?.PaymentMechanism ?? PaymentMechanism.AndroidMollie;
                }

                if (SelectedPaymentMethod == PaymentMechanism.AppleInAppPurcase)
                {
                    // Each App Store attempt stamps a fresh Guid on the item, so a retry for the
                    // same item gets a new order id.
                    checkoutItem.InAppPurchaseOrderId = Guid.NewGuid();
                    await _appStoreInAppPurchaseService.MakeAppStoreInAppPurchase(checkoutItem);
                    return;
                }

                if (SelectedPaymentMethod == PaymentMechanism.GooglePlayInAppPurcase)
                {
                    await _playStoreInAppPurchaseService.MakeInAppPurchase(checkoutItem, ItemType.InAppPurchase);
                    return;
                }

                // These four mechanisms all go through _molliePurchaseService with the mechanism
                // passed along. IsPurchasing is not cleared for them here; it waits for a payment
                // message.
                if (
                    SelectedPaymentMethod == PaymentMechanism.AndroidMollie ||
                    SelectedPaymentMethod == PaymentMechanism.SOFORT ||
                    SelectedPaymentMethod == PaymentMechanism.IDEAL ||
                    SelectedPaymentMethod == PaymentMechanism.PayPal
                )
                {
                    await MakeMolliePayment(SelectedPaymentMethod, checkoutItem);
                    return;
                }

                // None only clears IsPurchasing and does not pay.
                if (SelectedPaymentMethod == PaymentMechanism.None)
                {
                    IsPurchasing = false;
                }
            }
            catch (Exception)
            {
                // suppress
            }
            finally
            {
                // Runs after a payment, an early return or a dropped exception. Only the two
                // in-app store mechanisms clear IsPurchasing here, while the loading dialog is
                // hidden for every mechanism.
                if (
                    SelectedPaymentMethod == PaymentMechanism.AppleInAppPurcase ||
                    SelectedPaymentMethod == PaymentMechanism.GooglePlayInAppPurcase)
                {
                    IsPurchasing = false;
                }

                _userDialogService.HideLoading();
            }
        }

        /// <summary>
        /// Asks the order service whether the item is already owned, passing true. If it is, an
        /// alert is picked by product code: single premium report codes, the code
        /// total_cost_of_ownership, or a generic message. The method then waits one second after
        /// the awaited alert, closes with Success and returns true, so callers must stop
        /// immediately on true.
        /// </summary>
        private async Task<bool> HasPurchasedCheckoutItem(CheckoutItem checkoutItem)
        {
            var productAlreadyPurchased = await _orderService.HasPurchasedCheckoutItem(checkoutItem, true);

            if (productAlreadyPurchased)
            {
                if (ProductCodes.IsSinglePremiumReportProduct(checkoutItem.ProductCode))
                {
                    await _userDialogService.AlertAsync(AppResources.PremiumReportProductAlreadyPurchased);
                }
                else if (checkoutItem.ProductCode == "total_cost_of_ownership")
                {
                    await _userDialogService.AlertAsync(AppResources.TcoProductAlreadyPurchased);
                }
                else
                {
                    await _userDialogService.AlertAsync(AppResources.ProductAlreadyPurchased);
                }

                await Task.Delay(1000);
                await NavigationService.Close(this, new CheckoutViewModelResult(PaymentStatus.Success));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens bundle selection with the checkout data's bundle promotions and the receipt title.
        /// Any response other than BundleSelected == true, a null response included, is tracked as
        /// cancelled. A selected bundle then goes through PurchaseBundle, just as a tap on a
        /// promotion cell does.
        /// </summary>
        private async Task BuyMoreCredits()
        {
            _analyticsService.TrackEvent(new CheckoutBuyMoreCreditsEvent(CheckoutBuyMoreCreditsEventType.click));

            var parameter = new BundleSelectionViewModelParameter(_checkoutData?.BundlePromotions, ReceiptTitleLabel);
            var bundleSelectionViewModelResponse = await NavigationService.Navigate<BundleSelectionViewModel, BundleSelectionViewModelParameter, BundleSelectionViewModelResponse>(parameter);

            if (bundleSelectionViewModelResponse?.BundleSelected != true)
            {
                _analyticsService.TrackEvent(new CheckoutBuyMoreCreditsEvent(CheckoutBuyMoreCreditsEventType.cancelled));
                return;
            }

            _analyticsService.TrackEvent(new CheckoutBuyMoreCreditsEvent(CheckoutBuyMoreCreditsEventType.selected));
            await PurchaseBundle(bundleSelectionViewModelResponse.BundlePromotion);
        }

        /// <summary>
        /// Spends one bundle credit on the main item after the user confirms. The ownership check
        /// runs before ConsumeBundleProduct, so no credit is consumed for an item already owned. If
        /// the consume call returns false, the failure alert is shown and the view stays open.
        /// IsPurchasing is cleared on every outcome after the confirm dialog.
        /// </summary>
        private async Task BuyWithOneCredit()
        {
            _analyticsService.TrackEvent(new CheckoutUseCreditEvent(CheckoutUseCreditEventType.click));

            var confirmConfig = new ConfirmConfig {Message = AppResources.PurchaseThisProductUsingOneCredit};
            var confirmed = await _userDialogService.ConfirmAsync(confirmConfig);
            if (!confirmed)
            {
                _analyticsService.TrackEvent(new CheckoutUseCreditEvent(CheckoutUseCreditEventType.cancelled));
                return;
            }

            try
            {
                IsPurchasing = true;
                _userDialogService.ShowLoading(AppResources.Purchasing);

                // HasPurchasedCheckoutItem has already shown its alert and requested a close. This
                // branch adds the alreadyPurchased event, hides the loading dialog and also
                // requests a close with Success.
                if (await HasPurchasedCheckoutItem(_checkoutItem))
                {
                    _analyticsService.TrackEvent(new CheckoutUseCreditEvent(CheckoutUseCreditEventType.alreadyPurchased));
                    _userDialogService.HideLoading();
                    await NavigationService.Close(this, new CheckoutViewModelResult(PaymentStatus.Success));
                    return;
                }
                    
                if (await _productBundlesService.ConsumeBundleProduct(_checkoutItem.ProductCode,
                    _checkoutItem.LicensePlateNumber))
                {
                    _analyticsService.TrackEvent(new CheckoutUseCreditEvent(CheckoutUseCreditEventType.succeeded));
                    _userDialogService.HideLoading();
                    await NavigationService.Close(this, new CheckoutViewModelResult(PaymentStatus.Success));
                }
                else
                {
                    _analyticsService.TrackEvent(new CheckoutUseCreditEvent(CheckoutUseCreditEventType.failed));
                    _userDialogService.HideLoading();
                    PaymentFailed();
                }
            }
            finally
            {
                IsPurchasing = false;
            }
        }

        /// <summary>
        /// Prompts for a voucher code and passes the entered text unchanged to
        /// MakeVoucherCodePayment. A null prompt result or a press other than Ok counts as
        /// cancelled. The boolean result only selects the analytics event; this method neither
        /// alerts nor closes the view. An exception from the payment call propagates after
        /// IsPurchasing is cleared.
        /// </summary>
        private async Task OpenVouchercodePaymentDialog(CheckoutItem checkoutItem)
        {
            _analyticsService.TrackEvent(new CheckoutUseVoucherEvent(CheckoutUseVoucherEventType.click));
            
            var voucherCodePrompt = new PromptConfig
            {
                Title = AppResources.VoucherCode,
                Message = AppResources.FillIn,
                InputType = InputType.Default
            };

            var promptResult = await _userDialogService.PromptAsync(voucherCodePrompt);
            if (promptResult == null || !promptResult.Ok )
            {
                _analyticsService.TrackEvent(new CheckoutUseVoucherEvent(CheckoutUseVoucherEventType.cancelled));
                return;
            }

            try
            {
                IsPurchasing = true;

                var paid = await _voucherCodePurchaseService.MakeVoucherCodePayment(checkoutItem, promptResult.Text);
                _analyticsService.TrackEvent(new CheckoutUseVoucherEvent(paid ? CheckoutUseVoucherEventType.succeeded : CheckoutUseVoucherEventType.failed));
            }
            finally
            {
                IsPurchasing = false;
            }
        }

        /// <summary>
        /// Hands the item and mechanism to _molliePurchaseService and returns no result. This class
        /// learns the outcome only through its PaymentUpdateMessage handling.
        /// </summary>
        private async Task MakeMolliePayment(PaymentMechanism paymentMechanism, CheckoutItem checkoutItem)
        {
            await _molliePurchaseService.MakeMolliePayment(checkoutItem, paymentMechanism);
        }
    }
}
