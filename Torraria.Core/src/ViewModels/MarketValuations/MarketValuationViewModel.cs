/*
 * Shows a market valuation for one vehicle, found by license plate: either a full valuation with
 * prices, demand and comparable adverts, or, when none exists, a teaser version with hidden values
 * that leads the user to buy one. Prepare stores the plate and an optional valuation id.
 * Initialize then calls Refresh, which loads the car report and then the valuation, by id or else
 * by plate, and falls back to advert data when no valuation is found. _marketValuation is the
 * shared state: when it is null the screen is in teaser mode, and tapping an advert starts the
 * purchase flow instead of opening it. Buying goes through a request screen, then an attempt to
 * consume a pending valuation, then checkout and one more attempt. Cache-update messages re-sync
 * the favourite and notification state of the listed adverts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.Checkout;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Recommended;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Services.Messages;
using Torraria.Services.Features.MarketValuation.Service;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Xamarin.Essentials;
using Product = Torraria.Domain.Models.Product;

namespace Torraria.Core.ViewModels.MarketValuations
{
    /// <summary>
    /// The navigation parameter is a pair: Item1 is the license plate and Item2 is an optional id
    /// of a specific valuation.
    /// </summary>
    public class MarketValuationViewModel
        : NavigationViewModel<Tuple<string, Guid?>>
    {
        [NotifyPropertyChanges]
        public string LicensePlateNumber { get; set => SetProperty(ref field, value); }

        /// <summary>
        /// When set, the valuation is loaded by this id instead of by plate. It is cleared after a
        /// new valuation is consumed, so the next refresh loads by plate.
        /// </summary>
        [NotifyPropertyChanges]
        private Guid? MarketValuationId { get; set => SetProperty(ref field, value); }

        [NotifyPropertyChanges]
        public string VehicleImageUrl { get; set => SetProperty(ref field, value); }

        [NotifyPropertyChanges]
        public string VehicleName { get; set => SetProperty(ref field, value); }

        public string DateOfValutionLabel => AppResources.DateOfValuation;

        [NotifyPropertyChanges]
        public string DateOfValuation { get; set => SetProperty(ref field, value); }

        public IMvxAsyncCommand DateOfValuationCommand => new MvxAsyncCommand(() => DisplayExplanation(DateOfValutionLabel, AppResources.DateOfValuationExplanation));

        public string AggressiveSellingPriceLabel => AppResources.AggressiveSellingPrice;

        [NotifyPropertyChanges]
        public string AggressiveSellingPrice { get; set => SetProperty(ref field, value); }

        public IMvxAsyncCommand AggressiveSellingPriceCommand => new MvxAsyncCommand(() => DisplayExplanation(AggressiveSellingPriceLabel, AppResources.AggressiveSellingPriceExplanation));

        public string BestSellingPriceLabel => AppResources.BestSellingPrice;

        [NotifyPropertyChanges]
        public string BestSellingPrice { get; set => SetProperty(ref field, value); }

        public IMvxAsyncCommand BestSellingPriceCommand => new MvxAsyncCommand(() => DisplayExplanation(BestSellingPriceLabel, AppResources.BestSellingPriceExplanation));

        public string MarketDemandLabel => AppResources.MarketDemand;

        [NotifyPropertyChanges]
        public string MarketDemand { get; set => SetProperty(ref field, value); }

        public IMvxAsyncCommand MarketDemandCommand => new MvxAsyncCommand(() => DisplayExplanation(MarketDemandLabel, AppResources.MarketDemandExplanation));

        /// <summary>
        /// Set to AppResources.NewValuation when full valuation data is shown, and to
        /// AppResources.GetValuation in teaser mode.
        /// </summary>
        [NotifyPropertyChanges]
        public string BuyMarketVauationLabel { get; set => SetProperty(ref field, value); }

        public string MarketAdvertsLabel => AppResources.MarketAdverts;

        public IMvxAsyncCommand BuyMarketValuationCommand { get; }

        public IMvxAsyncCommand MoreInformationCommand { get; }

        public IMvxAsyncCommand<IMarketValuationVehicleAdvertCell> VehicleAdvertSelectedCommand { get; }

        /// <summary>
        /// Holds a HeaderListItem at index 0 followed by the advert cells. Cache updates filter it
        /// with OfType&lt;ICarListItem&gt;, so only the cells are re-synced.
        /// </summary>
        [NotifyPropertyChanges]
        public List<IListItem> VehicleAdverts { get; set => SetProperty(ref field, value); }

        /// <summary>
        /// True only while Initialize runs. Refresh uses it to decide whether to show its loading
        /// dialog.
        /// </summary>
        [NotifyPropertyChanges]
        public bool Initializing { get; set => SetProperty(ref field, value); }

        /// <summary>
        /// Stays null when no valuation exists for the plate or id. VehicleAdvertSelected checks it
        /// to choose between the purchase flow and opening the advert.
        /// </summary>
        private MarketValuationData _marketValuation;
        private CarReport _carReport;

        private readonly IMarketValuationService _marketValuationService;
        private readonly IUserDialogService _userDialogService;
        private readonly ICarService _carService;
        private readonly ICarReportNavigationService _carReportNavigationService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly ICarListFactoryService _carListFactoryService;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IProductsService _productsService;
        private readonly ICheckoutService _checkoutService;
        private readonly IAnalyticsService _analyticsService;

        public MarketValuationViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService, IMarketValuationService marketValuationService, IUserDialogService userDialogService, ICarService carService, ICarReportNavigationService carReportNavigationService, ILicensePlateService licensePlateService, ICarListFactoryService carListFactoryService, IMvxMessenger mvxMessenger, IProductsService productsService, ICheckoutService checkoutService, IAnalyticsService analyticsService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            _marketValuationService = marketValuationService;
            _userDialogService = userDialogService;
            _carService = carService;
            _carReportNavigationService = carReportNavigationService;
            _licensePlateService = licensePlateService;
            _carListFactoryService = carListFactoryService;
            _mvxMessenger = mvxMessenger;
            _productsService = productsService;
            _checkoutService = checkoutService;
            _analyticsService = analyticsService;
            BuyMarketValuationCommand = new MvxAsyncCommand(BuyMarketValuation);
            MoreInformationCommand = new MvxAsyncCommand(MoreInformation);
            VehicleAdvertSelectedCommand = new MvxAsyncCommand<IMarketValuationVehicleAdvertCell>(VehicleAdvertSelected);
            Title = AppResources.MarketValuation;
            // The token is handed to the base class, because an MvvmCross messenger subscription
            // lasts only while its token is still referenced.
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        /// <summary>
        /// MvvmCross calls Prepare before Initialize, so both values are in place when the first
        /// Refresh reads them.
        /// </summary>
        public override void Prepare(Tuple<string, Guid?> parameter)
        {
            LicensePlateNumber = parameter.Item1;
            MarketValuationId = parameter.Item2;
        }

        public override async Task Initialize()
        {
            try
            {
                // Set before Refresh so that the first load shows the loading dialog. The finally
                // block clears it even if loading throws.
                Initializing = true;
                await Refresh(false);
                // Runs only after a successful refresh. It reads the car report again with
                // refreshCache false, only to attach the car to the analytics event.
                await TrackProductItemViewed();
            }
            finally
            {
                Initializing = false;
            }
        }

        private async Task TrackProductItemViewed()
        {
            var carReport = await _carService.GetCarReport(LicensePlateNumber, false);
            var marketValuationProduct = await _productsService.GetMarketValuationProduct();

            // carReport?.Car lets the event be sent without a car when no report is returned.
            _analyticsService.TrackEvent(new ViewItemEvent(marketValuationProduct.Name, marketValuationProduct.Code, marketValuationProduct.Price, carReport?.Car));
        }

        /// <summary>
        /// The loading dialog is shown only during initialization, but HideLoading always runs.
        /// That includes refreshes started from BuyMarketValuation, so the dialog that flow showed
        /// is hidden here.
        /// </summary>
        protected override async Task Refresh(bool refreshCache = false)
        {
            if (Initializing)
            {
                _userDialogService.ShowLoading(AppResources.Loading);
            }

            try
            {
                await SetMarketValuationData(refreshCache);
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        /// <summary>
        /// The car report is loaded first because the header image and name come from it. Then the
        /// valuation is looked up by id when one was given, otherwise by plate. A null result
        /// switches to the teaser data.
        /// </summary>
        private async Task SetMarketValuationData(bool refreshCache)
        {
            _carReport = await _carService.GetCarReport(LicensePlateNumber, refreshCache);

            VehicleImageUrl = _carReport.Car.ImageUrl;
            // For example, Brand "Volvo" and Model "V70" give "Volvo - V70".
            VehicleName = $"{_carReport.Car.Brand} - {_carReport.Car.Model}";

            if (MarketValuationId.HasValue)
            {
                _marketValuation = await _marketValuationService.GetMarketValuation(MarketValuationId.Value, refreshCache);
            }
            else
            {
                _marketValuation = await _marketValuationService.GetMarketValuation(LicensePlateNumber, refreshCache);
            }

            if (_marketValuation == null)
            {
                await SetMarketValuationDataAdvert(refreshCache);
                return;
            }

            await SetMarketValuationData();
        }

        /// <summary>
        /// An advertisement URL equal to the localized AppResources.Example text is sent to the
        /// purchase flow instead of being opened in the browser.
        /// </summary>
        private async Task ViewAdvert(MarketValuationVehicle marketValuationVehicle)
        {
            if (marketValuationVehicle.AdvertisementUrl == AppResources.Example)
            {
                await BuyMarketValuation();
                return;
            }

            await Browser.OpenAsync(marketValuationVehicle.AdvertisementUrl);
        }

        /// <summary>
        /// Fills the screen from a full valuation. A missing price becomes 0 through
        /// GetValueOrDefault before formatting, and a turnover rate of 3 shows as "3/5".
        /// </summary>
        private async Task SetMarketValuationData()
        {
            DateOfValuation = _marketValuation.DateRequestedUtc.AsString();
            BestSellingPrice = _marketValuation.BestSellingPrice.GetValueOrDefault().AsPriceString();
            AggressiveSellingPrice = _marketValuation.AggressiveSellingPrice.GetValueOrDefault().AsPriceString();
            MarketDemand = $"{_marketValuation.ExternalTurnoverRate}/5";
            BuyMarketVauationLabel = AppResources.NewValuation;

            // Drops any advert whose plate exactly matches the viewed plate. Each remaining cell
            // gets a command that calls ViewAdvert with its own vehicle.
            var vehicleAdvertCells = _marketValuation?.Vehicles != null
                ? _marketValuation?.Vehicles
                    .Where(v => v.LicensePlateNumber != LicensePlateNumber)
                    .Select(v => new MarketValuationVehicleAdvertCell(v, new MvxAsyncCommand(() => ViewAdvert(v))))
                    .OfType<IMarketValuationVehicleAdvertCell>()
                    .ToList() ?? new List<IMarketValuationVehicleAdvertCell>()
                : new List<IMarketValuationVehicleAdvertCell>();

            // The factory service adds commands, favourite, notification, comment and
            // plate-validity state to the cells before they are published through VehicleAdverts,
            // so the first render already has them.
            _carListFactoryService.SetCarListItemsCommands(vehicleAdvertCells);
            await _carListFactoryService.SetCarListItemsFavouritedState(vehicleAdvertCells);
            await _carListFactoryService.SetCarListItemsNotificationsState(vehicleAdvertCells);
            await _carListFactoryService.SetCarListItemsUserComment(vehicleAdvertCells);

            _carListFactoryService.SetCarListItemsIsValidLicensePlateNumber(vehicleAdvertCells);

            var vehicleAdvertItems = vehicleAdvertCells?.OfType<IListItem>().ToList() ?? new List<IListItem>();
            // The header count is the number of cells only, not the header itself: four cells give
            // MarketAdvertsLabel followed by " (4)".
            vehicleAdvertItems.Insert(0, new HeaderListItem($"{MarketAdvertsLabel} ({vehicleAdvertCells.Count})"));
            VehicleAdverts = vehicleAdvertItems;
        }

        /// <summary>
        /// Teaser mode: shows dates and hidden-or-N/A placeholders instead of values, and lists
        /// adverts whose taps all lead to buying.
        /// </summary>
        private async Task SetMarketValuationDataAdvert(bool refresh)
        {
            var marketValuationAdvert = await _marketValuationService.GetMarketValuationAdvert(LicensePlateNumber, refresh);

            // A null advert, or a CanSellMarketValuation that is false or null, ends in an alert
            // and closes the view. The loading dialog is hidden here because Refresh's finally
            // runs only after this method returns.
            if (marketValuationAdvert?.CanSellMarketValuation != true)
            {
                await _userDialogService.AlertAsync(AppResources.NoMarketValuationDataAvailableForThisVehicle);
                _userDialogService.HideLoading();
                await CloseView();
                return;
            }

            DateOfValuation = marketValuationAdvert.DateRequestedUtc.AsString();
            // Only the Has* flags are used, so no price or rate values appear in teaser mode.
            BestSellingPrice = marketValuationAdvert.HasBestSellingPrice.HiddenOrNAText();
            AggressiveSellingPrice = marketValuationAdvert.HasAggressiveSellingPrice.HiddenOrNAText();
            MarketDemand = marketValuationAdvert.HasExternalTurnoverRate.HiddenOrNAText();
            BuyMarketVauationLabel = AppResources.GetValuation;

            // Unlike the full path, the viewed plate is not filtered out, no factory-service state
            // is applied, and every cell's command starts the purchase flow.
            var vehicleAdvertCells = marketValuationAdvert?.Vehicles != null
                ? marketValuationAdvert?.Vehicles
                    .Select(v => new MarketValuationVehicleAdvertCell(v, new MvxAsyncCommand(BuyMarketValuation)))
                    .OfType<IMarketValuationVehicleAdvertCell>()
                    .ToList() ?? new List<IMarketValuationVehicleAdvertCell>()
                : new List<IMarketValuationVehicleAdvertCell>();

            var vehicleAdvertItems = vehicleAdvertCells?.OfType<IListItem>().ToList() ?? new List<IListItem>();
            vehicleAdvertItems.Insert(0, new HeaderListItem($"{MarketAdvertsLabel} ({vehicleAdvertCells.Count})"));
            VehicleAdverts = vehicleAdvertItems;
        }

        /// <summary>
        /// Buying first collects a request on MarketValuationRequestViewModel. It then tries to
        /// consume an already pending valuation, goes to checkout only if that fails, and tries
        /// once more after a successful purchase.
        /// </summary>
        private async Task BuyMarketValuation()
        {
            var marketValuationRequest = await NavigationService.Navigate<MarketValuationRequestViewModel, string, MarketValuationRequest>(LicensePlateNumber);
            // A null result means the request screen was left without a request, so nothing is
            // bought.
            if (marketValuationRequest == null)
            {
                return;
            }

            try
            {
                // Shows loading and asks the service to consume a pending valuation for the
                // request. On success it clears MarketValuationId and refreshes, so the newest
                // valuation is loaded by plate. It returns whether a valuation was consumed.
                async Task<bool> AttemptConsumeMarketValuation()
                {
                    _userDialogService.ShowLoading(AppResources.Loading);
                    var newMarketValuation = await _marketValuationService.ConsumePendingMarketValuation(marketValuationRequest);
                    if (newMarketValuation != null)
                    {
                        MarketValuationId = null;
                        await Refresh();
                    }

                    _userDialogService.HideLoading();

                    return newMarketValuation != null;
                }

                if (await AttemptConsumeMarketValuation())
                {
                    return;
                }

                // The product code matches the one MoreInformation uses to look up the product.
                var checkoutItem = new CheckoutItem("market_valuation", LicensePlateNumber);
                var result = await NavigationService.Navigate<CheckoutViewModel, CheckoutViewModelParameter, CheckoutViewModelResult>(new CheckoutViewModelParameter(checkoutItem));

                // A null result or Purchased other than true leaves the screen as it is.
                if (result?.Purchased != true)
                {
                    return;
                }

                // Waits 500 ms before the single post-purchase attempt. If that attempt also
                // returns null, the flow ends with no message.
                await Task.Delay(500);

                if (await AttemptConsumeMarketValuation())
                {
                    return;
                }
            }
            finally
            {
                // Makes sure the loading dialog is hidden even when the service or navigation
                // throws.
                _userDialogService.HideLoading();
            }
        }

        /// <summary>
        /// Builds the alert text from the checkout promotions, as title, subtitle and a blank line
        /// per promotion. With no promotions the alert shows only the title.
        /// </summary>
        private async Task MoreInformation()
        {
            var product = await _productsService.GetProduct("market_valuation", false);
            var checkoutData = await _checkoutService.GetCheckoutData(LicensePlateNumber, product.Id, false);

            var information = new StringBuilder();

            foreach (var promotion in checkoutData.CheckoutProductPromotions)
            {
                information.AppendLine(promotion.Title);
                information.AppendLine(promotion.SubTitle);
                information.AppendLine();
            }

            await _userDialogService.AlertAsync(information.ToString(), AppResources.MarketValuation);
        }

        private async Task VehicleAdvertSelected(IMarketValuationVehicleAdvertCell marketValuationVehicleAdvertCell)
        {
            // In teaser mode every advert tap leads to the purchase flow.
            if (_marketValuation == null)
            {
                await BuyMarketValuation();
                return;
            }

            // A plate that passes formatting and validation opens that vehicle's car report
            // instead of the advert.
            var isValidLicensePlateNUmber = _licensePlateService.FormatAndCheckIsValidLicensePlate(marketValuationVehicleAdvertCell.LicensePlateNumber);
            if (isValidLicensePlateNUmber)
            {
                await _carReportNavigationService.NavigateToCarReport(marketValuationVehicleAdvertCell.LicensePlateNumber, false);
                return;
            }

            // With neither a valid plate nor an advertisement URL, there is nothing to open, so
            // only an alert is shown.
            var isValidAdvertisementUrl = !string.IsNullOrEmpty(marketValuationVehicleAdvertCell.AdvertisementUrl);
            if (!isValidAdvertisementUrl)
            {
                await _userDialogService.AlertAsync(AppResources.LicensePlateNumberNotAvailableForThisAdvert);
                return;
            }

            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.LicensePlateErrorInvalid,
                Message = AppResources.WouldYouLikeToViewTheAdvertInstead,
                CancelText = AppResources.Cancel,
                OkText = AppResources.ViewAdvert
            };

            // The advert opens in the browser only if the user confirms; cancelling does nothing.
            var shouldViewAdvert = await _userDialogService.ConfirmAsync(confirmConfig);

            if (shouldViewAdvert)
            {
                await Browser.OpenAsync(marketValuationVehicleAdvertCell.AdvertisementUrl);
            }
        }

        /// <summary>
        /// Only two cache keys are handled: custom car lists re-sync the favourite state and
        /// vehicle subscriptions re-sync the notification state. Both run through Task.Run and are
        /// not awaited, so the handler returns at once.
        /// </summary>
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            if (cacheUpdateMessage.CacheKey == Config.CustomCarListsCacheKey)
            {
                Task.Run(async () => await _carListFactoryService.SetCarListItemsFavouritedState(VehicleAdverts?.OfType<ICarListItem>()));
            }
            else if (cacheUpdateMessage.CacheKey == Config.VehicleSubscriptionsCacheKey)
            {
                Task.Run(async () => await _carListFactoryService.SetCarListItemsNotificationsState(VehicleAdverts?.OfType<ICarListItem>()));
            }
        }

        /// <summary>
        /// Shared by the four explanation commands. The localized label is the alert title and the
        /// explanation is its message.
        /// </summary>
        private async Task DisplayExplanation(string title, string text)
        {
            await _userDialogService.AlertAsync(text, title);
        }
    }
}
