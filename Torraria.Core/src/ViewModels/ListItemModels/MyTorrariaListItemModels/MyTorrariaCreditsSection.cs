/*
 * Builds the credits section of a list: a header, one credit cell per supported bundle type
 * showing the remaining credits with info and buy commands, and a refresh button at the end.
 * Bundle data comes from the product bundles service. Buying goes through a bundle selection
 * screen, then a begin checkout analytics event, then the payment service. The refresh button cell
 * is kept in a field because the refresh command and payment updates toggle its busy state, so
 * GetSectionCells must have run before either of them. Cache key and payment update notifications
 * trigger a rebuild or a refetch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.Bundles;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Cells;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Recommended;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Payments;
using Torraria.Dto;
using Torraria.Dto.Payments;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Torraria.Settings;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaCreditsSection : MyTorrariaSection, IMyTorrariaCreditsSection
    {
        private readonly IProductBundlesService _productBundlesService;
        private readonly ILocalizationService _localizationService;
        private readonly IBundlePromotionsService _bundlePromotionsService;
        private readonly IPaymentCoreService _paymentCoreService;
        private readonly IProductsService _productsService;

        /// <summary>
        /// Replaced on every GetSectionCells call; RefreshCredits and CreditPaymentUpdate flip
        /// IsBusy on whichever instance was built last.
        /// </summary>
        private SecondaryButtonCell _refreshCreditsButton;

        protected override string SectionTrackingName => "credits";

        public MyTorrariaCreditsSection(IMvxNavigationService mvxNavigationService, ITorrariaAccountService torrariaAccountService, IUserDialogService userDialogService, IConnectivityService connectivityService, IAnalyticsService analyticsService, IProductBundlesService productBundlesService, ILocalizationService localizationService, IBundlePromotionsService bundlePromotionsService, IPaymentCoreService paymentCoreService, IProductsService productsService) : base(mvxNavigationService, torrariaAccountService, userDialogService, connectivityService, analyticsService)
        {
            _productBundlesService = productBundlesService;
            _localizationService = localizationService;
            _bundlePromotionsService = bundlePromotionsService;
            _paymentCoreService = paymentCoreService;
            _productsService = productsService;
        }

        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            return new MyTorrariaSectionHeaderCell
            {
                Icon = Icon.CoinStack,
                Title = AppResources.Credits,
                SubTitle = AppResources.CreditsSubTitle,
            };
        }

        public override async Task<IList<IListItem>> GetSectionCells()
        {
            IList<IListItem> sectionCells = new List<IListItem>();

            {
                // Passes false here, while RefreshCredits and CreditPaymentUpdate pass true after
                // the user asks for a refresh or a payment update arrives.
                var usersBundles = await _productBundlesService.GetProductBundles(false);
                // Fixes both which cells appear and their order: Premium first, then
                // MarketValuation. Bundles of any other type returned by the service are ignored.
                var supportedBundleTypes = new List<ProductBundleType> {ProductBundleType.Premium, ProductBundleType.MarketValuation};

                foreach (var productBundleType in supportedBundleTypes)
                {
                    // When the user holds no bundle of this type, a placeholder carrying only the
                    // type is used, so the cell is still shown and can still start a purchase.
                    var usersBundle = usersBundles.FirstOrDefault(x => x.ProductBundleType == productBundleType) ?? new ProductBundle
                    {
                        ProductBundleType = productBundleType
                    };

                    // The name comes from a translation key built from the enum name, e.g.
                    // ProductBundleTypePremium. The amount is the remaining credits: Quantity 10
                    // and QuantityConsumed 3 gives 7 followed by the localized credits word.
                    var creditCell = new MyTorrariaSectionCreditCell
                    (
                        _localizationService.Translate($"ProductBundleType{usersBundle.ProductBundleType}"),
                        $"{usersBundle.Quantity - usersBundle.QuantityConsumed} {AppResources.Credits}",
                        new MvvmCross.Commands.MvxAsyncCommand(async () =>
                        {
                            // Each iteration's lambdas capture that iteration's type and bundle,
                            // so every cell's commands act on its own bundle.
                            await BundleInformation(productBundleType);
                        }),
                        new MvvmCross.Commands.MvxAsyncCommand(async () =>
                        {
                            await BuyCredits(usersBundle);
                        })
                    );

                    sectionCells.Add(creditCell);
                }
            }

            _refreshCreditsButton = new SecondaryButtonCell(AppResources.RefreshCredits, new MvxAsyncCommand(RefreshCredits));

            sectionCells.Add(_refreshCreditsButton);

            return sectionCells;
        }

        private async Task BundleInformation(ProductBundleType productBundleType)
        {
            // The title is the translated bundle name plus the lowercased credits word. The
            // message key is made by formatting the BundleInformationKey resource with the type,
            // and that key is then translated.
            var informationTitle = $"{_localizationService.Translate($"ProductBundleType{productBundleType}")} {AppResources.Credits.ToLower()}";
            var informationMessageKey = string.Format(AppResources.BundleInformationKey, productBundleType);
            var informationMessage = _localizationService.Translate(informationMessageKey);

            await UserDialogService.AlertAsync(informationMessage, informationTitle);
        }

        private async Task RefreshCredits()
        {
            try
            {
                _refreshCreditsButton.IsBusy = true;
            
                await _productBundlesService.GetProductBundles(true);
            }
            finally
            {
                // Runs in finally, so the busy indicator is cleared and the refreshed toast is
                // shown even when the fetch throws.
                _refreshCreditsButton.IsBusy = false;
                
                UserDialogService.Toast(AppResources.CreditsRefreshed);
            }
        }

        private async Task BuyCredits(ProductBundle bundle)
        {
            // view available products, get user to choose
            var bundlePromotions = await _bundlePromotionsService.GetBundlePromotions(bundle.ProductBundleType);
            // The bundle may be the placeholder built in GetSectionCells; only its
            // ProductBundleType is read here.
            var bundleName = _localizationService.Translate($"ProductBundleType{bundle.ProductBundleType}");

            var bundleSelectionViewModelParameter = new BundleSelectionViewModelParameter(bundlePromotions, bundleName);
            var bundleSelectionViewModelResponse = await NavigationService.Navigate<BundleSelectionViewModel, BundleSelectionViewModelParameter, BundleSelectionViewModelResponse>(bundleSelectionViewModelParameter);
            // A null response, or a BundleSelected of false or null, ends the flow without loading
            // a product, tracking or purchasing.
            if (bundleSelectionViewModelResponse?.BundleSelected != true)
            {
                return;
            }
        
            // The product is loaded only to fill the checkout event; the purchase itself is
            // started with the promotion's product id.
            var product = await _productsService.GetProduct(bundleSelectionViewModelResponse.BundlePromotion.ProductId);

            // track begin checkout event
            AnalyticsService.TrackEvent(new BeginCheckoutEvent(product.Name, product.Code, product.Price, null, 0));

            // continue with purchase of selected credits
            await _paymentCoreService.PurchaseProduct(bundleSelectionViewModelResponse.BundlePromotion.ProductId);
        }
        
        public override async Task OnCacheKeyUpdated(string key)
        {
            // Only the bundles and bundle promotions cache keys rebuild the cells; any other key
            // is ignored.
            if (key == Config.ProductBundlesCacheKey || key == Config.GetBundlePromotionsCacheKey)
            {
                await SetSectionCells();
                return;
            }
        }

        /// <summary>
        /// Only payments whose product code counts as a bundle product affect this section.
        /// </summary>
        public override void OnPaymentUpdateMessage(PaymentUpdateMessage paymentUpdateMessage)
        {
            // on credit payment, refresh available credits section cells
            if (ProductCodes.IsBundleProduct(paymentUpdateMessage.ProductCode))
            {
                // Runs the refetch on the thread pool without awaiting it, so this void handler
                // returns at once.
                Task.Run(async () => await CreditPaymentUpdate(paymentUpdateMessage));
                return;
            }
        }
        
        private async Task CreditPaymentUpdate(PaymentUpdateMessage paymentUpdateMessage)
        {
            try
            {
                _refreshCreditsButton.IsBusy = true;
                
                await _productBundlesService.GetProductBundles(true);
                
                // Any status other than Completed is reported to the user as cancelled; the
                // bundles are refetched first in either case.
                if (paymentUpdateMessage.PaymentStatus != PaymentStatus.Completed)
                {
                    UserDialogService.Toast(AppResources.PaymentCancelled);
                }
                else
                {
                    UserDialogService.Toast(AppResources.ThanksForYourPurchase);
                }
            }
            finally
            {
                // Cleared in finally so the button does not stay busy if the refetch throws.
                _refreshCreditsButton.IsBusy = false;
            }
        }
    }
}
