/*
 * Shows a vehicle's market valuation screen. It loads the car report, then either a purchased
 * valuation with prices, demand and comparable adverts, or, when none exists, a teaser with hidden
 * figures and a buy button. Prepare stores the plate and optional valuation id, and Initialize
 * runs Refresh under a loading dialog before logging a product-view analytics event. Buying goes
 * through a request screen and, if needed, checkout, then consumes the pending valuation and
 * refreshes. Whether _marketValuationData is null decides whether tapping an advert opens a car
 * report or starts a purchase, and cache update messages re-apply favourite and notification
 * states to the listed adverts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.Checkout;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.MarketValuation.Localization;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Recommended;
using Torraria.Domain.Models;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.MarketValuation.Constants;
using Torraria.Services.Features.MarketValuation.Service;
using Torraria.Services.Messages;
using Torraria.Services.Services;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Xamarin.Essentials;

namespace Torraria.Core.ViewModels.MarketValuation
{
    /// <summary>
    /// The navigation parameter carries the license plate number in Item1 and an optional market
    /// valuation id in Item2.
    /// </summary>
    public class MarketValuationViewModel : NavigationViewModel<Tuple<string, Guid?>>
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IBrowserService _browserService;
        private readonly ICarListFactoryService _carListFactoryService;
        private readonly ICarReportNavigationService _carReportNavigationService;
        private readonly ICarService _carService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly IMarketValuationService _marketValuationService;
        private readonly IProductsService _productsService;
        private readonly IUserDialogService _userDialogService;

        /// <summary>
        /// Fetched at most once per instance because every load uses ??=, so later refreshes reuse
        /// this object even after the service cache is cleared.
        /// </summary>
        private Domain.Models.CarReports.CarReport _carReport;
        /// <summary>
        /// Null until a purchased valuation is loaded; null keeps the screen in teaser mode and
        /// makes advert taps start a purchase.
        /// </summary>
        private MarketValuationData _marketValuationData;

        public MarketValuationViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,
            IMarketValuationService marketValuationService,
            IUserDialogService userDialogService,
            ICarService carService, ICarReportNavigationService carReportNavigationService,
            ILicensePlateService licensePlateService, ICarListFactoryService carListFactoryService,
            IMvxMessenger mvxMessenger,
            IProductsService productsService,
            IAnalyticsService analyticsService,
            IBrowserService browserService) :
            base(mvxLogProvider, mvxNavigationService)
        {
            _marketValuationService = marketValuationService;
            _userDialogService = userDialogService;
            _carService = carService;
            _carReportNavigationService = carReportNavigationService;
            _licensePlateService = licensePlateService;
            _carListFactoryService = carListFactoryService;
            _productsService = productsService;
            _analyticsService = analyticsService;
            _browserService = browserService;

            // These commands are created once here, unlike the explanation commands below, which
            // build a new command each time their property is read.
            BuyMarketValuationCommand = new MvxAsyncCommand(BuyMarketValuation);
            MoreInformationCommand = new MvxAsyncCommand(MoreInformation);
            VehicleAdvertSelectedCommand =
                new MvxAsyncCommand<IMarketValuationVehicleAdvertCell>(VehicleAdvertSelected);

            // Storing the token keeps the subscription alive, since an MvvmCross messenger
            // subscription ends once its token is no longer held.
            AddSubscriptionToken(
                mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        public override string Title => MarketValuationResources.MarketValuation;

        private string _licensePlateNumber;

        public string LicensePlateNumber
        {
            get => _licensePlateNumber;
            set
            {
                // Ordinal comparison skips the PropertyChanged event when the same text is
                // assigned again; the other string properties follow the same pattern.
                if (string.Equals(_licensePlateNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _licensePlateNumber = value;
                RaisePropertyChanged(() => LicensePlateNumber);
            }
        }

        private Guid? _marketValuationId;

        /// <summary>
        /// Set only from Prepare; when it has a value, the valuation is looked up by this id
        /// instead of by license plate.
        /// </summary>
        private Guid? MarketValuationId
        {
            get => _marketValuationId;
            set
            {
                // Nullable.Equals treats two nulls as equal, so assigning null to a null id raises
                // nothing.
                if (Nullable.Equals(MarketValuationId, value))
                {
                    return;
                }

                _marketValuationId = value;
                RaisePropertyChanged(() => MarketValuationId);
            }
        }

        private string _vehicleImageUrl;

        public string VehicleImageUrl
        {
            get => _vehicleImageUrl;
            set
            {
                if (string.Equals(_vehicleImageUrl, value, StringComparison.Ordinal))
                {
                    return;
                }

                _vehicleImageUrl = value;
                RaisePropertyChanged(() => VehicleImageUrl);
            }
        }

        private string _vehicleName;

        public string VehicleName
        {
            get => _vehicleName;
            set
            {
                if (string.Equals(_vehicleName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _vehicleName = value;
                RaisePropertyChanged(() => VehicleName);
            }
        }

        public string DateOfValuationLabel => MarketValuationResources.DateOfValuation;

        private string _dateOfValuation;

        public string DateOfValuation
        {
            get => _dateOfValuation;
            set
            {
                if (string.Equals(_dateOfValuation, value, StringComparison.Ordinal))
                {
                    return;
                }

                _dateOfValuation = value;
                RaisePropertyChanged(() => DateOfValuation);
            }
        }

        /// <summary>
        /// Each tap shows a dialog that uses the label as its title and the matching explanation
        /// resource as its message; the price and demand commands below work the same way.
        /// </summary>
        public IMvxAsyncCommand DateOfValuationCommand => new MvxAsyncCommand(async () =>
            await DisplayExplanation(DateOfValuationLabel, MarketValuationResources.DateOfValuationExplanation));

        public string AggressiveSellingPriceLabel => MarketValuationResources.AggressiveSellingPrice;

        private string _aggressiveSellingPrice;

        public string AggressiveSellingPrice
        {
            get => _aggressiveSellingPrice;
            set
            {
                if (string.Equals(_aggressiveSellingPrice, value, StringComparison.Ordinal))
                {
                    return;
                }

                _aggressiveSellingPrice = value;
                RaisePropertyChanged(() => AggressiveSellingPrice);
            }
        }

        public IMvxAsyncCommand AggressiveSellingPriceCommand => new MvxAsyncCommand(async () =>
            await DisplayExplanation(AggressiveSellingPriceLabel,
                MarketValuationResources.AggressiveSellingPriceExplanation));

        public string BestSellingPriceLabel => MarketValuationResources.BestSellingPrice;

        private string _bestSellingPrice;

        public string BestSellingPrice
        {
            get => _bestSellingPrice;
            set
            {
                if (string.Equals(_bestSellingPrice, value, StringComparison.Ordinal))
                {
                    return;
                }

                _bestSellingPrice = value;
                RaisePropertyChanged(() => BestSellingPrice);
            }
        }

        public IMvxAsyncCommand BestSellingPriceCommand => new MvxAsyncCommand(async () =>
            await DisplayExplanation(BestSellingPriceLabel, MarketValuationResources.BestSellingPriceExplanation));

        public string MarketDemandLabel => MarketValuationResources.MarketDemand;

        private string _marketDemand;

        public string MarketDemand
        {
            get => _marketDemand;
            set
            {
                if (string.Equals(_marketDemand, value, StringComparison.Ordinal))
                {
                    return;
                }

                _marketDemand = value;
                RaisePropertyChanged(() => MarketDemand);
            }
        }

        public IMvxAsyncCommand MarketDemandCommand => new MvxAsyncCommand(async () =>
            await DisplayExplanation(MarketDemandLabel, MarketValuationResources.MarketDemandExplanation));

        private string _buyMarketValuationLabel;

        public string BuyMarketValuationLabel
        {
            get => _buyMarketValuationLabel;
            set
            {
                if (string.Equals(_buyMarketValuationLabel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _buyMarketValuationLabel = value;
                RaisePropertyChanged(() => BuyMarketValuationLabel);
            }
        }

        public string MarketAdvertsLabel => MarketValuationResources.MarketAdverts;
        public IMvxAsyncCommand BuyMarketValuationCommand { get; }

        public IMvxAsyncCommand MoreInformationCommand { get; }

        public IMvxAsyncCommand<IMarketValuationVehicleAdvertCell> VehicleAdvertSelectedCommand { get; }

        private List<IListItem> _vehicleAdverts;

        public List<IListItem> VehicleAdverts
        {
            get => _vehicleAdverts;
            set
            {
                // List does not override Equals, so this is a reference check: assigning a new
                // list always notifies, while changing the current list in place never does.
                if (Equals(VehicleAdverts, value))
                {
                    return;
                }

                _vehicleAdverts = value;
                RaisePropertyChanged(() => VehicleAdverts);
            }
        }

        private bool _initializing;

        public bool Initializing
        {
            get => _initializing;
            set
            {
                if (_initializing == value)
                {
                    return;
                }

                _initializing = value;
                RaisePropertyChanged(() => Initializing);
            }
        }

        /// <summary>
        /// Runs before Initialize, so the plate and id are set before the first Refresh; the tuple
        /// itself must not be null.
        /// </summary>
        public override void Prepare(Tuple<string, Guid?> parameter)
        {
            LicensePlateNumber = parameter.Item1;
            MarketValuationId = parameter.Item2;
        }

        /// <summary>
        /// Initializing is true during the first Refresh so that Refresh shows the loading dialog;
        /// the finally block clears it even if loading throws.
        /// </summary>
        public override async Task Initialize()
        {
            try
            {
                Initializing = true;

                await Refresh();

                // Runs after Refresh so it can reuse the car report Refresh has already cached.
                await TrackProductItemViewed();
            }
            finally
            {
                Initializing = false;
            }
        }

        private async Task TrackProductItemViewed()
        {
            // Reuses the cached report; if the report is still null, the event is sent with a null
            // car.
            _carReport ??= await _carService.GetCarReport(LicensePlateNumber);

            var marketValuationProduct = await _productsService.GetMarketValuationProduct();
            // With no product configured, no analytics event is sent.
            if (marketValuationProduct == null)
            {
                return;
            }

            _analyticsService.TrackEvent(
                new ViewItemEvent(marketValuationProduct.Name, marketValuationProduct.Code, marketValuationProduct.Price,
                    _carReport?.Car));
        }

        /// <summary>
        /// The loading dialog appears only during initialization, but HideLoading is always called,
        /// so later refreshes hide any dialog opened by a caller such as the purchase flow.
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

        private async Task SetMarketValuationData(bool refreshCache)
        {
            // refreshCache only matters when no report is cached yet; without a report, the method
            // leaves every field empty and shows nothing.
            _carReport ??= await _carService.GetCarReport(LicensePlateNumber, refreshCache);
            if (_carReport == null)
            {
                return;
            }

            VehicleImageUrl = _carReport.Car.ImageUrl;
            // For example, brand "Audi" and model "A4" give "Audi - A4".
            VehicleName = _carReport.Car.Brand + " - " + _carReport.Car.Model;

            // A valuation id from navigation takes priority over the plate lookup.
            _marketValuationData = MarketValuationId.HasValue
                ? await _marketValuationService.GetMarketValuation(MarketValuationId.Value, refreshCache)
                : await _marketValuationService.GetMarketValuation(LicensePlateNumber, refreshCache);

            var valuationData = _marketValuationData;
            // No valuation data switches to the teaser path, which shows only which figures exist
            // and offers a purchase.
            if (valuationData == null)
            {
                await SetMarketValuationDataAdvert(refreshCache);

                return;
            }

            await SetMarketValuationData();
        }

        private async Task ViewAdvert(MarketValuationVehicle marketValuationVehicle)
        {
            // Adverts whose URL equals the localized example resource act as a purchase prompt
            // instead of opening the browser.
            if (marketValuationVehicle.AdvertisementUrl == MarketValuationResources.Example)
            {
                await BuyMarketValuation();
                return;
            }

            await _browserService.Open(marketValuationVehicle.AdvertisementUrl, BrowserLaunchMode.SystemPreferred);
        }

        private async Task SetMarketValuationData()
        {
            DateOfValuation = _marketValuationData.DateRequestedUtc.AsString();
            BestSellingPrice = _marketValuationData.BestSellingPrice.ToDisplayInEuros();
            AggressiveSellingPrice = _marketValuationData.AggressiveSellingPrice.ToDisplayInEuros();
            // A missing turnover rate shows the N/A text; otherwise the config turns the rate into
            // its display text.
            MarketDemand = _marketValuationData.ExternalTurnoverRate == null
                ? AppResources.NA
                : MarketValuationConfig.GetTurnoverRateDisplayText(_marketValuationData.ExternalTurnoverRate.Value);

            // A purchased valuation changes the buy button text to offer a new valuation.
            BuyMarketValuationLabel = MarketValuationResources.NewValuation;

            // Drops the viewed vehicle itself from the list by exact plate match; each remaining
            // cell opens its own advert, and a null vehicle list gives an empty list.
            var advertCells = _marketValuationData?.Vehicles?
                .Where(v => v.LicensePlateNumber != LicensePlateNumber)
                .Select(v => new MarketValuationVehicleAdvertCell(v, new MvxAsyncCommand(async () => await ViewAdvert(v))))
                .OfType<IMarketValuationVehicleAdvertCell>()?
                .ToList() ?? new List<IMarketValuationVehicleAdvertCell>();

            // The factory service fills in the shared car-list state on each cell (commands,
            // favourites, notifications, user comments and plate validity); the async steps run
            // one after another.
            _carListFactoryService.SetCarListItemsCommands(advertCells);
            await _carListFactoryService.SetCarListItemsFavouritedState(advertCells);
            await _carListFactoryService.SetCarListItemsNotificationsState(advertCells);
            await _carListFactoryService.SetCarListItemsUserComment(advertCells);
            _carListFactoryService.SetCarListItemsIsValidLicensePlateNumber(advertCells);

            var newVehicleAdverts = advertCells != null
                ? advertCells.OfType<IListItem>().ToList()
                : new List<IListItem>();

            // The header goes first and shows the advert count, so three adverts give a four-item
            // list headed "(3)" after the label.
            newVehicleAdverts.Insert(0, new HeaderListItem($"{MarketAdvertsLabel} ({advertCells?.Count})"));

            // Assigning a fresh list makes the setter raise the change notification.
            VehicleAdverts = newVehicleAdverts;
        }

        private async Task SetMarketValuationDataAdvert(bool refresh)
        {
            // Teaser data for a vehicle without a valuation; it is fetched by plate only, even
            // when a valuation id was passed.
            var marketValuationAdvert =
                await _marketValuationService.GetMarketValuationAdvert(LicensePlateNumber, refresh);

            // The != true check covers both a null advert and one that cannot be sold; in either
            // case the user is told and the view closes.
            if (marketValuationAdvert?.CanSellMarketValuation != true)
            {
                await _userDialogService.AlertAsync(
                    MarketValuationResources.NoMarketValuationDataAvailableForThisVehicle);
                // Hides the dialog before the view closes instead of waiting for Refresh's finally
                // block, which runs only after CloseView.
                _userDialogService.HideLoading();
                await CloseView();
                return;
            }

            DateOfValuation = marketValuationAdvert.DateRequestedUtc.AsString();
            // Only the availability flags are known here, so each figure shows either hidden text
            // or N/A, never a real amount.
            BestSellingPrice = marketValuationAdvert.HasBestSellingPrice.HiddenOrNAText();
            AggressiveSellingPrice = marketValuationAdvert.HasAggressiveSellingPrice.HiddenOrNAText();
            MarketDemand = marketValuationAdvert.HasExternalTurnoverRate
                ? MarketValuationConfig.HiddenTurnoverRate
                : AppResources.NA;

            BuyMarketValuationLabel = MarketValuationResources.GetValuation;

            // Unlike the purchased path, these cells are not filtered by plate or enriched by the
            // factory service, and every cell's command starts the purchase.
            var vehicleAdverts = marketValuationAdvert?
                .Vehicles?
                .Select(v => new MarketValuationVehicleAdvertCell(v, new MvxAsyncCommand(BuyMarketValuation)))
                .OfType<IMarketValuationVehicleAdvertCell>()
                .ToList() ?? new List<IMarketValuationVehicleAdvertCell>();

            var newVehicleAdverts = vehicleAdverts != null
                ? vehicleAdverts.OfType<IListItem>().ToList()
                : new List<IListItem>();

            newVehicleAdverts.Insert(0,
                new HeaderListItem($"{MarketAdvertsLabel} ({vehicleAdverts.Count})"));

            VehicleAdverts = newVehicleAdverts;
        }

        private async Task BuyMarketValuation()
        {
            // The request screen returns the chosen request; null means the user left without
            // choosing, so nothing happens.
            var marketValuationRequest =
                await NavigationService.Navigate
                    <MarketValuationRequestViewModel, string, MarketValuationRequest>(LicensePlateNumber);
            if (marketValuationRequest == null)
            {
                return;
            }

            // Shows loading and tries to consume the pending valuation. On success it clears the
            // service's car report cache and refreshes the screen, then returns whether data came
            // back.
            async Task<bool> NavigateToCarReport()
            {
                _userDialogService.ShowLoading(AppResources.Loading);

                var marketValuationData =
                    await _marketValuationService.ConsumePendingMarketValuation(marketValuationRequest);

                if (marketValuationData != null)
                {
                    _carService.RemoveCarReportCache(LicensePlateNumber);
                    await Refresh();
                }

                _userDialogService.HideLoading();

                return marketValuationData != null;
            }

            try
            {
                // If the request can be consumed right away, checkout is skipped.
                if (await NavigateToCarReport())
                {
                    return;
                }

                // Checkout is opened for the "market_valuation" item tied to the current plate.
                var checkoutViewModelResult =
                    await NavigationService
                        .Navigate<CheckoutViewModel, CheckoutViewModelParameter, CheckoutViewModelResult>(
                            new CheckoutViewModelParameter(new CheckoutItem("market_valuation", LicensePlateNumber)));
                // A null result or an unconfirmed purchase ends the flow without a second attempt.
                if (checkoutViewModelResult?.Purchased != true)
                {
                    return;
                }

                // Waits half a second after a confirmed purchase before trying to consume the
                // valuation a second time.
                await Task.Delay(500);
                if (await NavigateToCarReport())
                {
                    return;
                }
            }
            finally
            {
                // Guarantees the loading dialog is gone on every exit path, including exceptions
                // from navigation or consumption.
                _userDialogService.HideLoading();
            }
        }

        private async Task MoreInformation()
        {
            await _userDialogService.AlertAsync(MarketValuationResources.Information,
                MarketValuationResources.MarketValuation);
        }

        /// <summary>
        /// In teaser mode every advert tap starts a purchase; with purchased data, a tap opens a
        /// car report, an alert, or the advert in the browser.
        /// </summary>
        private async Task VehicleAdvertSelected(IMarketValuationVehicleAdvertCell marketValuationVehicleAdvertCell)
        {
            if (_marketValuationData == null)
            {
                await BuyMarketValuation();
                return;
            }

            var newLicensePlateNumber = marketValuationVehicleAdvertCell.LicensePlateNumber;

            // A valid plate opens that vehicle's car report, and the URL is then ignored.
            if (_licensePlateService.FormatAndCheckIsValidLicensePlate(newLicensePlateNumber))
            {
                await _carReportNavigationService.NavigateToCarReport(newLicensePlateNumber);
                return;
            }

            // With neither a valid plate nor a URL, the user can only be told that no plate is
            // available.
            if (string.IsNullOrEmpty(marketValuationVehicleAdvertCell.AdvertisementUrl))
            {
                await _userDialogService.AlertAsync(
                    MarketValuationResources.LicensePlateNumberNotAvailableForThisAdvert);
                return;
            }

            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.LicensePlateErrorInvalid,
                Message = MarketValuationResources.WouldYouLikeToViewTheAdvertInstead,
                CancelText = AppResources.Cancel,
                OkText = MarketValuationResources.ViewAdvert
            };

            // True only when the user picks the view-advert button; cancelling does nothing.
            var viewAdvert =
                await _userDialogService.ConfirmAsync(confirmConfig);
            if (viewAdvert)
            {
                await _browserService.Open(marketValuationVehicleAdvertCell.AdvertisementUrl,
                    BrowserLaunchMode.SystemPreferred);
            }
        }

        /// <summary>
        /// Only the custom car lists and vehicle subscriptions keys are handled, and any other
        /// cache key is ignored. OfType drops the header item, and ?. passes null when no list has
        /// been built yet.
        /// </summary>
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            switch (cacheUpdateMessage.CacheKey)
            {
                case "CustomCarListsCacheKey":
                    // Started with Task.Run without awaiting, so the message handler returns
                    // before the states are updated.
                    Task.Run(async () =>
                        await _carListFactoryService.SetCarListItemsFavouritedState(VehicleAdverts
                            ?.OfType<ICarListItem>()));

                    break;
                case "VehicleSubscriptionsCacheKey":
                    Task.Run(async () =>
                        await _carListFactoryService.SetCarListItemsNotificationsState(VehicleAdverts
                            ?.OfType<ICarListItem>()));

                    break;
            }
        }

        private async Task DisplayExplanation(string title, string text)
        {
            // The dialog service takes the message first and the title second, so the arguments
            // are in the reverse order of this method's parameters.
            await _userDialogService.AlertAsync(text, title);
        }
    }
}
