/*
 * Drives a car report screen for one license plate. Prepare takes the report passed in, and
 * Initialize then calls Reload, which calls Refresh to fetch the report if needed and build its
 * sections through CarReportSectionsFactory. Refresh then flattens the sections into one cell list
 * and wires every header, cell, banner and footer command back into this view model. Most
 * purchase, edit and search actions lead back to Reload. Cache update messages and ViewAppearing
 * decide when the report is dropped or rebuilt, using the shared _carReport field and the report
 * type and custom report title stored at the last refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Torraria.Core.Factories;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.AddCarToLists;
using Torraria.Core.ViewModels.Checkout;
using Torraria.Core.ViewModels.KilometerChecks;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.ViewModels.MarketValuations;
using Torraria.Core.ViewModels.ReportConfiguration;
using Torraria.Core.ViewModels.TotalCostOfOwnershipPurchases;
using Torraria.Core.ViewModels.TotalCostOfOwnerships;
using Torraria.Core.ViewModels.UserRatings;
using Torraria.Domain.Configurations;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.EventTracking.Recommended;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Account;
using Torraria.Domain.Models.Account.Subscriptions;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto;
using Torraria.Dto.CarReports;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Services.Enums;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Xamarin.Essentials;

namespace Torraria.Core.ViewModels
{
    /// <summary>
    /// Takes a CarReportViewModelParameter and closes with a CarReportViewModelResult, which is
    /// empty when the report can't be loaded and carries NavigateToTab when a tab banner is tapped.
    /// </summary>
    public class CarReportViewModel : NavigationViewModel<CarReportViewModelParameter, CarReportViewModelResult>
    {
        private readonly ICarService _carService;
        private readonly ICarListService _carListService;
        private readonly IUserDialogService _userDialogService;
        private readonly IShareService _shareService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IAppReviewService _appReviewService;
        private readonly IPreferencesCache _preferencesCache;
        private readonly ITotalCostOfOwnershipService _totalCostOfOwnershipService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly ICustomReportService _customReportService;
        /// <summary>
        /// A null value means the report must be fetched again on the next Refresh; Reload,
        /// OnCacheUpdateMessage and the initial Prepare set it.
        /// </summary>
        private CarReport _carReport;
        /// <summary>
        /// First header section of the current list, filled by SetHeaderDetails;
        /// OnCacheUpdateMessage also writes its subscription flag.
        /// </summary>
        private ICarReportHeaderSection _headerSection;
        /// <summary>
        /// Flat list of preview, section and modal child cells built by ExtractAllCells;
        /// UpdatePricing, SetUpMultipleTextValueCommands and SetCellCommands all read it, so it
        /// must be rebuilt before they run.
        /// </summary>
        private IList<ICarReportSectionCell> _sectionCells;
        /// <summary>
        /// Products loaded by UpdatePricing; GetProductPrice reads their prices and
        /// BuyPremiumReport reads the premium code.
        /// </summary>
        private Product _premiumProduct;
        private Product _kilometerProduct;
        private Product _environmentStickerProduct;
        private Product _tcoProduct;
        private Product _marketValuationProduct;
        private IList<ICarReportSection> _carReportListItemModels;
        /// <summary>
        /// Preferred report type and default custom report title as read at the last refresh;
        /// ReportShouldBeReloaded compares the current values against these to decide on a reload.
        /// </summary>
        private string _initialReportType;
        private string _initialCustomReportTitle;
        private string _carReportType;
        private string _carLicensePlateNumber;
        private bool _isPremiumReport;
        private bool _initialised;
        private string _buyPremiumBarImage;
        private string _premiumReportPriceLabel;
        private string _premiumBarTitle;
        private CarReportConfig _carReportConfig;

        /// <summary>
        /// Like the other bindable properties here, the setter raises PropertyChanged only when the
        /// value really changes, compared ordinally for strings.
        /// </summary>
        public string CarReportType
        {
            get => _carReportType;
            set
            {
                if (string.Equals(_carReportType, value, StringComparison.Ordinal)) return;

                _carReportType = value;
                RaisePropertyChanged(() => CarReportType);
            }
        }

        public IMvxAsyncCommand BuyPremiumReportFromBottomBarCommand { get; }
        public IMvxAsyncCommand<ICarReportSectionMultipleTextValuesCell> SetMultipleTextValueCommand { get; }
        public IMvxAsyncCommand ConfigureReportCommand { get; }
        public IMvxAsyncCommand EditCustomReportCommand { get; }

        public string CarLicensePlateNumber
        {
            get => _carLicensePlateNumber;
            set
            {
                if (string.Equals(_carLicensePlateNumber, value, StringComparison.Ordinal)) return;

                _carLicensePlateNumber = value;
                RaisePropertyChanged(() => CarLicensePlateNumber);
            }
        }

        public bool IsPremiumReport
        {
            get => _isPremiumReport;
            set
            {
                if (_isPremiumReport == value) return;

                _isPremiumReport = value;
                RaisePropertyChanged(() => IsPremiumReport);
            }
        }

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

        public string BuyPremiumBarImage
        {
            get => _buyPremiumBarImage;
            set
            {
                if (string.Equals(_buyPremiumBarImage, value, StringComparison.Ordinal)) return;

                _buyPremiumBarImage = value;
                RaisePropertyChanged(() => BuyPremiumBarImage);
            }
        }

        public string PremiumReportPriceLabel
        {
            get => _premiumReportPriceLabel;
            set
            {
                if (string.Equals(_premiumReportPriceLabel, value, StringComparison.Ordinal)) return;

                _premiumReportPriceLabel = value;
                RaisePropertyChanged(() => PremiumReportPriceLabel);
            }
        }

        /// <summary>
        /// Set only from the loaded report during Refresh.
        /// </summary>
        public string PremiumBarTitle
        {
            get => _premiumBarTitle;
            private set
            {
                if (string.Equals(_premiumBarTitle, value, StringComparison.Ordinal)) return;

                _premiumBarTitle = value;
                RaisePropertyChanged(() => PremiumBarTitle);
            }
        }

        /// <summary>
        /// Lists are compared by reference, so assigning a newly built list always raises
        /// PropertyChanged, even when its content matches.
        /// </summary>
        public IList<ICarReportSection> CarReportListItemModels
        {
            get => _carReportListItemModels;
            set
            {
                if (Equals(CarReportListItemModels, value)) return;

                _carReportListItemModels = value;
                RaisePropertyChanged(() => CarReportListItemModels);
            }
        }

        private readonly ICarEditionService _carEditionService;
        private readonly ICustomReportNavigationService _customReportNavigationService;
        private readonly IProductsService _productsService;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly IVehicleSubscriptionCoreService _vehicleSubscriptionCoreService;
        private readonly IConnectivityService _connectivityService;
        private readonly IAppPlatform _appPlatform;

        /// <summary>
        /// Stores the services, subscribes to CacheUpdateMessage and builds the commands; no data
        /// is loaded until Prepare and Initialize run.
        /// </summary>
        public CarReportViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,
            ICarService carService, ICarListService carListService, IUserDialogService userDialogService,
            IShareService shareService, IAnalyticsService analyticsService, IAppReviewService appReviewService,
            IPreferencesCache preferencesCache, ITotalCostOfOwnershipService totalCostOfOwnershipService,
            ILicensePlateService licensePlateService, ICustomReportService customReportService,
            ICarEditionService carEditionService, ICustomReportNavigationService customReportNavigationService,
            IProductsService productsService, IMvxMessenger mvxMessenger,
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService,
            IVehicleSubscriptionCoreService vehicleSubscriptionCoreService, IConnectivityService connectivityService,
            IAppPlatform appPlatform) : base(mvxLogProvider, mvxNavigationService)
        {
            _carService = carService;
            _carListService = carListService;
            _userDialogService = userDialogService;
            _shareService = shareService;
            _analyticsService = analyticsService;
            _appReviewService = appReviewService;
            _preferencesCache = preferencesCache;
            _totalCostOfOwnershipService = totalCostOfOwnershipService;
            _licensePlateService = licensePlateService;
            _customReportService = customReportService;
            _carEditionService = carEditionService;
            _customReportNavigationService = customReportNavigationService;
            _productsService = productsService;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _vehicleSubscriptionCoreService = vehicleSubscriptionCoreService;
            _connectivityService = connectivityService;
            _appPlatform = appPlatform;
            // The subscription token is handed to AddSubscriptionToken, and OnCacheUpdateMessage
            // then reacts to changes in the report, product and vehicle subscription caches.
            AddSubscriptionToken(mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));

            // Starts with an empty list so bindings have a non-null collection before the first
            // Refresh.
            CarReportListItemModels = new List<ICarReportSection>();

            BuyPremiumReportFromBottomBarCommand = new MvxAsyncCommand(BuyPremiumReportFromBottomBar);
            ConfigureReportCommand = new MvxAsyncCommand(ConfigureReport);
            SetMultipleTextValueCommand =
                new MvxAsyncCommand<ICarReportSectionMultipleTextValuesCell>(SetMultipleTextValue);
            EditCustomReportCommand = new MvxAsyncCommand(EditCustomReport);
        }

        /// <summary>
        /// Runs before Initialize; it keeps the report passed in, so the first Refresh can skip
        /// fetching when that report is non-null.
        /// </summary>
        public override void Prepare(CarReportViewModelParameter parameter)
        {
            _carReport = parameter.CarReport;
            // The plate number is the key for every later fetch, cache lookup, PDF download and
            // purchase on this screen.
            CarLicensePlateNumber = _carReport.Car.LicensePlateNumber.AsDefaultLicensePlateNumber();
            SetCarReportType();
        }

        /// <summary>
        /// Stored baselines come first, so ReportShouldBeReloaded has values to compare against;
        /// then the first load, analytics, one more premium product lookup and the new features
        /// dialog.
        /// </summary>
        public override async Task Initialize()
        {
            await SetInitialReportConfigurations();
            await Reload();
            await TrackCarReportEvents();
            await _productsService.GetPremiumProduct();
            await DisplayNewFeaturesDialog();
        }

        /// <summary>
        /// Tracks a report view and a view item event built from the premium product's name, code
        /// and price.
        /// </summary>
        private async Task TrackCarReportEvents()
        {
            _analyticsService.TrackEvent(new CarReportViewEvent(_carReport));
            var premiumProduct = await _productsService.GetPremiumProduct();
            _analyticsService.TrackEvent(new ViewItemEvent(premiumProduct.Name, premiumProduct.Code, premiumProduct.Price, _carReport?.Car));
        }

        /// <summary>
        /// Records the preferred report type and default custom report title as the baseline, and
        /// mirrors image and premium flag from the current report; Refresh calls it again, so the
        /// baseline always reflects the last refresh.
        /// </summary>
        private async Task SetInitialReportConfigurations()
        {
            _initialReportType = _carService.GetPrefferedReportType();
            BuyPremiumBarImage = _carReport.Car.ImageUrl;
            IsPremiumReport = _carReport.IsPremiumReport;
            _initialCustomReportTitle = await _customReportService.GetDefaultCustomReporTitle();
        }

        /// <summary>
        /// Wraps Refresh with the loading indicator. On a reload after the first one, it clears
        /// Initialised and drops _carReport so Refresh fetches again; on the first call the report
        /// from Prepare is reused.
        /// </summary>
        private async Task Reload(bool refreshCache = false)
        {
            try
            {
                if (Initialised)
                {
                    Initialised = false;
                    _userDialogService.ShowLoading(AppResources.Loading);
                    _carReport = null;
                }
                // Runs Refresh alongside an 800 ms delay, so the call never finishes in under 800
                // ms even when Refresh returns at once.
                await Task.WhenAll(Task.Delay(800), Refresh(refreshCache));
            }
            finally
            {
                // Grouped reports wait a further 300 ms before the indicator is hidden; the
                // finally block hides it and sets Initialised even when Refresh throws.
                if (_carService.GetPrefferedReportType() == Config.GroupedReportType)
                {
                    await Task.Delay(300);
                }
                _userDialogService.HideLoading();
                Initialised = true;
            }
        }

        /// <summary>
        /// Builds the whole screen from _carReport. Each later step uses the list or cells made by
        /// an earlier one, so the order of calls below matters.
        /// </summary>
        protected override async Task Refresh(bool refreshCache = false)
        {
            // Fetches only when there is no report or a cache refresh is asked for, and only when
            // AlertIfNoInternet returns false.
            if ((_carReport == null || refreshCache) && !await _connectivityService.AlertIfNoInternet())
            {
                _carReport = await _carService.GetCarReport(CarLicensePlateNumber, refreshCache);
            }


            // With no report, for example offline on a reload, the positive experience count is
            // lowered, and after a one second wait the screen closes with an empty result.
            if (_carReport == null)
            {
                _appReviewService.DecreasePositiveExperience();
                await Task.Delay(1000);
                await NavigationService.Close(this, new CarReportViewModelResult());
                return;
            }

            PremiumReportPriceLabel = _carReport.BuyPremiumButtonText;
            PremiumBarTitle = _carReport.PremiumBarTitle;

            // Resets the reload baseline and report type to what is current now that a report is
            // present.
            await SetInitialReportConfigurations();
            SetCarReportType();

            var carReportListItemModels = CarReportSectionsFactory.GenerateCarReportList(_carReport, _carService, _analyticsService);
            // The app review section goes in at index 2, after the first two generated sections;
            // Insert needs the generated list to hold at least two sections.
            if (_appReviewService.ShouldAskForAppReview())
            {
                var feedbackSection = GetAppReviewSection();
                carReportListItemModels.Insert(2, feedbackSection);
            }
            
            CarReportListItemModels = carReportListItemModels;
            // The cells must be flattened before pricing, multi-value and cell commands are set,
            // because those steps iterate _sectionCells.
            ExtractAllCells();
            // Pricing, header details and the custom report title load at the same time; none of
            // them depends on the others.
            await Task.WhenAll(UpdatePricing(), SetHeaderDetails(), SetCustomReportTitle());
            SetSectionEditCommand();
            SetUpMultipleTextValueCommands();
            SetCellCommands();
            SetTorrariaBannerCommands();
            SetFooterCommand();
            _appReviewService.IncreasePositiveExperience();

            // A forced refresh also refreshes the total cost of ownership data.
            if (refreshCache)
            {
                await _totalCostOfOwnershipService.GetTotalCostOfOwnerships(refreshCache, false);
            }
            // Premium reports are recorded in the premium cache, and every loaded report is
            // recorded in the history cache.
            if (_carReport.IsPremiumReport)
            {
                _carListService.UpdatePremiumCacheWithNewCarSpot(_carReport.Car);
            }

            _carListService.UpdateHistoryCacheWithNewCarSpot(_carReport.Car);
        }

        /// <summary>
        /// Shows the default custom report title as the screen title.
        /// </summary>
        private async Task SetCustomReportTitle()
        {
            Title = await _customReportService.GetDefaultCustomReporTitle();
        }

        /// <summary>
        /// Builds the app review prompt: a star tap opens the rating flow, and dismissing defers
        /// the review and reloads, so the prompt is left out if ShouldAskForAppReview no longer
        /// returns true.
        /// </summary>
        private CarReportAppReviewSection GetAppReviewSection()
        {
            var sectionCell = new CarReportSectionAppReviewCell
            {
                StarSelectedCommand = new MvxAsyncCommand<long>(AppReviewSelected)
            };

            var appReviewSection = new CarReportAppReviewSection(sectionCell)
            {
                AnalyticsService = _analyticsService,
                DismissCommand = new MvxAsyncCommand(async () =>
                {
                    _appReviewService.AskForReviewLater();
                    await Reload();
                })
            };
            return appReviewSection;
        }

        /// <summary>
        /// The star value arrives as a long and is narrowed to int for the rating; the report
        /// reloads only when the rating screen says a user preference changed, and a null result
        /// counts as no change.
        /// </summary>
        private async Task AppReviewSelected(long arg)
        {
            var parameter = new RatingViewModelParameter(new UserRatingFeedback
            {
                Rating = (int) arg, LicensePlateNumber = CarLicensePlateNumber
            });
            var result = await NavigationService.Navigate<RatingViewModel, RatingViewModelParameter,
                RatingViewModelResult>(parameter);

            if (result?.UserPreferenceChanged ?? false)
            {
                await Reload();
            }
        }

        /// <summary>
        /// Wires the header commands and loads its favourite, comment and notification state; with
        /// no header section in the list it does nothing.
        /// </summary>
        private async Task SetHeaderDetails()
        {
            _headerSection = CarReportListItemModels.OfType<ICarReportHeaderSection>().FirstOrDefault();

            if (_headerSection == null)
            {
                return;
            }

            _headerSection.AddToListCommand = new MvxAsyncCommand(AddCarToList);
            _headerSection.AddCommentCommand = new MvxAsyncCommand(AddCarComment);
            _headerSection.ShareCommand = new MvxAsyncCommand(ShareCar);
            _headerSection.AddToNotificationSubscriptionsCommand = new MvxAsyncCommand(ToggleVehicleNotificationSubscription);

            _headerSection.IsAddedToCarList = await _carListService.CarIsAddedToFavourites(_carReport?.Car);
            _headerSection.UserComment = await _carListService.GetCarComment(_carReport?.Car?.LicensePlateNumber);
            _headerSection.EditEditionCommand = new MvxAsyncCommand(EditEdition);
            _headerSection.SearchCarLicensePlateNumberCommand =
                new MvxAsyncCommand<string>(SearchCarLicensePlateNumber);
            _headerSection.EditCarLicensePlateNumberCommand = new MvxAsyncCommand(EditCarLicensePlateNumber);
            _headerSection.SetLicensePlateService(_licensePlateService);
            _headerSection.IsSubscribedToNotifications = await _vehicleSubscriptionCoreService.IsSubscribedToVehicle(CarLicensePlateNumber);
            // The "header" argument tells the PDF download event which button was used.
            _headerSection.DownloadCarReportPdfCommand = new MvxAsyncCommand(() => DownloadCarReportPdf("header"));
        }

        /// <summary>
        /// When the car's edition code is no longer valid, the stored preferred edition is removed
        /// and the report is refetched instead of showing the picker.
        /// </summary>
        private async Task EditEdition()
        {
            var editionCodes = _carReport.EditionOptions?.Keys?.ToList();
            var isValidEditionCode = _carEditionService.IsValidEditionCode(editionCodes, _carReport.Car.AutoTelexId);
            if (!isValidEditionCode)
            {
                _carEditionService.RemoveReportPreferedEditionCode(CarLicensePlateNumber);
                await Reload(true);
                return;
            }
            
            // EditionOptions is keyed by int; if AutoTelexId doesn't parse, carAutotelexId stays
            // 0. Example: options {101:"A", 202:"B"} with AutoTelexId "101" preselect "A".
            int.TryParse(_carReport.Car.AutoTelexId, out var carAutotelexId);
            var parameter = new SelectItem
            {
                Title = AppResources.SelectEdition,
                Items = _carReport.EditionOptions.Values,
                CancelButtontext = AppResources.Cancel,
                ConfirmButtontext = AppResources.Okay,
                SelectedItem = _carReport.EditionOptions[carAutotelexId]
            };

            // A null result means the picker was cancelled.
            var selectedEdition = await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(parameter);
            if (selectedEdition == null)
                return;

            // Maps the picked display value back to its key; if no entry matches, the default pair
            // has a null Value and nothing is stored.
            var selectedItem = _carReport.EditionOptions.FirstOrDefault(e => e.Value.Equals(selectedEdition.SelectedItem));
            if (string.IsNullOrEmpty(selectedItem.Value))
                return;
            
            // Continuing the example, picking "B" stores "202" and, since 202 differs from 101,
            // refetches; picking "A" stores "101" without a reload.
            _carEditionService.SetReportPreferedEditionCode(CarLicensePlateNumber, selectedItem.Key.ToString());

            if (selectedItem.Key != carAutotelexId)
                await Reload(true);
        }

        /// <summary>
        /// Checks the plate format first, then confirms a report exists before switching the screen
        /// to that plate.
        /// </summary>
        private async Task SearchCarLicensePlateNumber(string licensePlateNumber)
        {
            if (_licensePlateService.IsValidLicensePlate(licensePlateNumber) != LicensePlateValidity.Valid)
            {
                await _userDialogService.AlertAsync(AppResources.LicensePlateErrorInvalid);
                return;
            }
            try
            {
                _userDialogService.ShowLoading(AppResources.Loading);
                // This report is used only as an existence check; Reload drops the current report
                // and Refresh fetches again for the new CarLicensePlateNumber.
                var carReport = await _carService.GetCarReport(licensePlateNumber);
                if (carReport != null)
                {
                    CarLicensePlateNumber = licensePlateNumber;
                    await Reload();
                }
            }
            finally
            {
                // Reload hides the indicator itself, and this hides it again in case validation
                // passed but the fetch failed or returned null.
                _userDialogService.HideLoading();
            }
        }

        /// <summary>
        /// Opens the plate entry screen prefilled with the current plate and reloads only when a
        /// report for a different plate comes back; the returned report is not kept, Refresh
        /// fetches it again.
        /// </summary>
        private async Task EditCarLicensePlateNumber()
        {
            var carReport = await NavigationService.Navigate<GetCarReportViewModel, string, CarReport>(CarLicensePlateNumber);
            if (carReport != null && carReport.Car.LicensePlateNumber != CarLicensePlateNumber)
            {
                CarLicensePlateNumber = carReport.Car.LicensePlateNumber;
                await Reload();
            }
        }

        /// <summary>
        /// The favourite flag in the header is queried again only when the list screen reports a
        /// change.
        /// </summary>
        private async Task AddCarToList()
        {
            var result =
                await NavigationService
                    .Navigate<AddCarToListViewModel, AddCarToListViewModelParameter, AddCarToListViewModelResult>(
                        new AddCarToListViewModelParameter(_carReport.Car.LicensePlateNumber));
            if (result?.ListChanged ?? false)
            {
                _headerSection.IsAddedToCarList = await _carListService.CarIsAddedToFavourites(_carReport.Car);
            }
        }

        /// <summary>
        /// Copies the header's comment onto the car before opening the editor so it starts from the
        /// shown text, then shows whatever string the editor returns.
        /// </summary>
        private async Task AddCarComment()
        {
            _carReport.Car.Comment = _headerSection.UserComment;
            _headerSection.UserComment =
                await NavigationService.Navigate<CarCommentViewModel, Car, string>(_carReport.Car);
        }

        private async Task ShareCar()
        {
            await _shareService.ShareCar(_carReport.Car);
        }

        /// <summary>
        /// The clickedFrom value ("header" or "footer") goes into the analytics event; the loading
        /// indicator is hidden in the finally block even when the download throws.
        /// </summary>
        private async Task DownloadCarReportPdf(string clickedFrom)
        {
            try
            {
                _analyticsService.TrackEvent(new CarReportDownloadPdfClickEvent(_carReport.Car, clickedFrom));
                _userDialogService.ShowLoading(AppResources.Downloading);
                await _carService.DownloadPdf(CarLicensePlateNumber);
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        /// <summary>
        /// The header's subscription flag is not set here; OnCacheUpdateMessage updates it when the
        /// vehicle subscriptions cache changes.
        /// </summary>
        private async Task ToggleVehicleNotificationSubscription()
        {
           await _vehicleSubscriptionCoreService.ToggleVehicleSubscription(CarLicensePlateNumber);
        }

        /// <summary>
        /// Flattens every expandable section into _sectionCells: the preview cell, then each
        /// section cell followed by its modal children, if it has any. Section cells and modal
        /// children get their section's ReportSectionType, which the analytics events read later;
        /// preview cells keep their own.
        /// </summary>
        private void ExtractAllCells()
        {
            _sectionCells = new List<ICarReportSectionCell>();

            var expandableSections = CarReportListItemModels?.OfType<ICarReportExpandableSection>();
            foreach (var section in expandableSections)
            {
                _sectionCells.Add(section.CarReportPreviewCell);
                foreach (var cell in section.SectionCells)
                {
                    cell.ReportSectionType = section.ReportSectionType;
                    _sectionCells.Add(cell);
                    // Only cells of the modal info type that also implement the modal interface
                    // have their children included.
                    if (cell.CarReportCellType == CarReportCellType.ModalInfoCellType
                        && cell is ICarReportSectionModalCell modal)
                    {
                        foreach (var childCell in modal.Children)
                        {
                            _sectionCells.Add(childCell);
                            childCell.ReportSectionType = section.ReportSectionType;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the product prices, then gives every product button cell a purchase command and
        /// price. Any exception is caught and reported with flags showing which products loaded.
        /// </summary>
        private async Task UpdatePricing()
        {
            try
            {
                _premiumProduct = await _productsService.GetPremiumProduct();
                _kilometerProduct = await _productsService.GetKilometerCheckProduct();
                _environmentStickerProduct = await _productsService.GetEnvironmentalStickerProduct();
                _tcoProduct = await _productsService.GetTcoProduct();
                _marketValuationProduct = await _productsService.GetProduct("market_valuation", false);
            
                // A premium price under 1, for example 0, leads to a second lookup through
                // GetProduct("premium", true); an error is tracked when that still gives no price
                // of at least 1.
                if (_premiumProduct == null || _premiumProduct.Price < 1)
                {
                    _premiumProduct = await _productsService.GetProduct("premium", true);

                    if (_premiumProduct == null || _premiumProduct.Price < 1)
                    {
                        _analyticsService.TrackError($"{nameof(CarReportViewModel)}  PremiumProduct price was: {this._premiumProduct?.Price}");     
                    }
                }

                // Link, blocked link and product box cells are the only cell types that can carry
                // a product button, and of those only cells that implement the product button
                // interface are kept.
                var productButtonCells = _sectionCells?.Where(sc => sc.CarReportCellType == CarReportCellType.LinkCellType || sc.CarReportCellType == CarReportCellType.BlockedLinkCellType || sc.CarReportCellType == CarReportCellType.ProductBoxCellType).OfType<ICarReportSectionProductButtonCell>().ToList();

                if (productButtonCells?.Any() ?? false)
                {
                    foreach (var cell in productButtonCells)
                    {
                        // Each lambda captures its own cell, so the click event reports that
                        // cell's section and button text.
                        Action trackingAction = () =>
                            _analyticsService.TrackEvent(new CarReportBuyPremiumCellClickEvent(cell.ReportSectionType, cell.ButtonText, _carReport.Car));
                        cell.ButtonClickCommand = GetProductButtonCommand(cell.ProductCode, trackingAction);
                        // GetProductPrice throws for an unknown product code; the catch below then
                        // stops the loop, and cells after that one keep their previous command and
                        // price.
                        cell.SetButtonPrice(GetProductPrice(cell.ProductCode));
                    }
                }
            }
            catch (Exception e)
            {
                var parameters = new Dictionary<string, string>
                {
                    {nameof(_premiumProduct), (_premiumProduct != null).ToString()},
                    {nameof(_kilometerProduct), (_kilometerProduct != null).ToString()},
                    {nameof(_environmentStickerProduct), (_environmentStickerProduct != null).ToString()},
                    {nameof(_tcoProduct), (_tcoProduct != null).ToString()}
                };
                _analyticsService.TrackException(e, parameters);
            }
        }

        /// <summary>
        /// Maps a product code to the matching loaded product's price, 0 when that product didn't
        /// load, and throws for codes it doesn't handle.
        /// </summary>
        private double GetProductPrice(string productCode)
        {
            if (ProductCodes.IsSinglePremiumReportProduct(productCode))
            {
                return _premiumProduct?.Price ?? 0;
            }
            if (ProductCodes.IsKilometerCheckProduct(productCode))
            {
                return _kilometerProduct?.Price ?? 0;
            }
            if (ProductCodes.IsEnvironmentalStickerProduct(productCode))
            {
                return _environmentStickerProduct?.Price ?? 0;
            }
            if (ProductCodes.IsTcoProduct(productCode))
            {
                return _tcoProduct?.Price ?? 0;
            }

            if (ProductCodes.IsMarketValuationProduct(productCode))
            {
                return _marketValuationProduct?.Price ?? 0;
            }

            throw new NotImplementedException("GetProductPrice does hot implement product code: " + productCode);
        }

        /// <summary>
        /// Maps a product code to a command that runs the tracking action and then starts the
        /// matching purchase flow; it uses the same code checks in the same order as
        /// GetProductPrice.
        /// </summary>
        private IMvxAsyncCommand GetProductButtonCommand(string productCode, Action trackingFunc)
        {
            if (ProductCodes.IsSinglePremiumReportProduct(productCode))
            {
                return new MvxAsyncCommand(async () =>
                {
                    trackingFunc?.Invoke();
                    await BuyPremiumReport();
                });
            }
            if (ProductCodes.IsKilometerCheckProduct(productCode))
            {
                return new MvxAsyncCommand(async () =>
                {
                    trackingFunc?.Invoke();
                    await BuyKilometerCheck();
                });
            }
            if (ProductCodes.IsEnvironmentalStickerProduct(productCode))
            {
                return new MvxAsyncCommand(async () =>
                {
                    trackingFunc?.Invoke();
                    // The environment sticker product opens a browser on a URL built from the
                    // plate number rather than an in-app flow.
                    await Browser.OpenAsync(string.Format(Config.MillieuStickerUrl, CarLicensePlateNumber.AsDefaultLicensePlateNumber()));
                });
            }
            if (ProductCodes.IsTcoProduct(productCode))
            {
                return new MvxAsyncCommand(async () =>
                {
                    trackingFunc?.Invoke();
                    await BuyTco();
                });
            }
            if (ProductCodes.IsMarketValuationProduct(productCode))
            {
                return new MvxAsyncCommand(async () =>
                {
                    trackingFunc?.Invoke();
                    await BuyMarketEvaluation();
                });
            }

            throw new NotImplementedException("GetProductButtonCommand does hot implement product code: " + productCode);
        }

        /// <summary>
        /// Opens checkout for the premium product for this plate unless AlertIfNoInternet returns
        /// true; _premiumProduct must already be loaded by UpdatePricing.
        /// </summary>
        private async Task BuyPremiumReport()
        {
            if (await _connectivityService.AlertIfNoInternet())
            {
                return;
            }

            try
            {
                var checkoutItem = new CheckoutItem(_premiumProduct.Code, CarLicensePlateNumber);
                var result = await NavigationService
                    .Navigate<CheckoutViewModel, CheckoutViewModelParameter, CheckoutViewModelResult>(
                        new CheckoutViewModelParameter(checkoutItem));
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Tracks the bottom bar tap with the report's button text before starting the same premium
        /// purchase.
        /// </summary>
        private async Task BuyPremiumReportFromBottomBar()
        {
            _analyticsService.TrackEvent(new CarReportBuyPremiumBottomBarClickEvent(_carReport.BuyPremiumButtonText, _carReport.Car));
            await BuyPremiumReport();
        }

        /// <summary>
        /// Picks the TCO screen from the number of existing records for the plate: 0 opens a blank
        /// purchase form, 1 opens the form for that record's Id, and 2 or more open the purchases
        /// list.
        /// </summary>
        private async Task BuyTco()
        {
            if (await _connectivityService.AlertIfNoInternet())
            {
                return;
            }

            var tcos =
                await _totalCostOfOwnershipService.GetTotalCostOfOwnerships(
                    _carReport.Car.LicensePlateNumber);

            if (tcos.Count == 0)
            {
                await NavigationService
                    .Navigate<TcoPurchaseFormFillViewModel, TcoPurchaseFormFillViewModelParameter>(
                        new TcoPurchaseFormFillViewModelParameter(_carReport.Car.LicensePlateNumber));
            }
            else if(tcos?.Count == 1)
            {
                await NavigationService
                    .Navigate<TcoPurchaseFormFillViewModel, TcoPurchaseFormFillViewModelParameter>(
                        new TcoPurchaseFormFillViewModelParameter(_carReport.Car.LicensePlateNumber, tcos?.FirstOrDefault()?.Id));
            }
            else
            {
                await NavigationService
                    .Navigate<TcoPurchasesViewModel, TcoPurchasesViewModelParameter>(
                        new TcoPurchasesViewModelParameter(_carReport.Car.LicensePlateNumber));
            }
        }

        /// <summary>
        /// Opens the market valuation screen for this plate with a null Guid, that is, with no
        /// existing valuation chosen.
        /// </summary>
        private async Task BuyMarketEvaluation()
        {
            await NavigationService.Navigate<MarketValuationViewModel, 
                Tuple<string, Guid?>>(new Tuple<string, Guid?>(CarLicensePlateNumber, null));
        }

        /// <summary>
        /// Opens the kilometer check screen with a new check holding only this plate number.
        /// </summary>
        private async Task BuyKilometerCheck()
        {
            var kmCheckParameter = new KmCheckViewModelParameter(new KilometerCheck
            { 
                LicensePlateNumber = CarLicensePlateNumber
            });
            await NavigationService.Navigate<KmCheckViewModel, KmCheckViewModelParameter, KmCheckViewModelResult>(
                kmCheckParameter);
        }

        /// <summary>
        /// Assigns each banner's command by priority: a product code gives a purchase command;
        /// otherwise a click id containing "tab" switches tabs; otherwise a URL opens in the
        /// browser. A banner matching none of these gets no command.
        /// </summary>
        private void SetTorrariaBannerCommands()
        {
            CarReportListItemModels?.OfType<ICarReportTorrariaBannerSection>().ToList().ForEach(s =>
            {
                if (!string.IsNullOrEmpty(s.ProductCode))
                {
                    Action trackingAction = () =>
                        _analyticsService.TrackEvent(new CarReportBuyProductBannerClickEvent(s.ProductCode,
                            s.ClickEventId, _carReport.Car));
                    s.OpenLinkCommand = GetProductButtonCommand(s.ProductCode, trackingAction);
                }
                else if (s.ClickEventId?.Contains("tab") ?? false)
                {
                    // Uses the first map key contained in the click id. Example: click id
                    // "promo_tab_x" with a key "x" closes the report and asks for tab
                    // TabNameIndexMap["x"]; with no matching key, no command is set.
                    var tabKey = Config.TabNameIndexMap.Keys.FirstOrDefault(k => s.ClickEventId.Contains(k));
                    if (!string.IsNullOrEmpty(tabKey))
                    {
                        s.OpenLinkCommand = new MvxAsyncCommand(async () =>
                        {
                            await NavigationService.Close(this,
                                new CarReportViewModelResult {NavigateToTab = Config.TabNameIndexMap[tabKey]});
                            // Tracked after the close, so the event is sent even though this view
                            // model has already closed.
                            _analyticsService.TrackEvent(new CarReportBannerClickEvent(s.Url,
                                s.ClickEventId, _carReport.Car));
                        });
                    }
                }
                else if(!string.IsNullOrEmpty(s.Url))
                {
                    s.OpenLinkCommand = new MvxAsyncCommand(async () =>
                    {
                        await Browser.OpenAsync(s.Url);
                        _analyticsService.TrackEvent(new CarReportBannerClickEvent(s.Url,
                            s.ClickEventId, _carReport.Car));
                    });
                }
            });
        }

        /// <summary>
        /// All editable expandable sections share the one EditCustomReportCommand.
        /// </summary>
        private void SetSectionEditCommand()
        {
            CarReportListItemModels?.OfType<ICarReportExpandableSection>().Where(s => s.IsEditable).ToList().ForEach(s => s.EditSectionCommand = EditCustomReportCommand);
        }

        /// <summary>
        /// Opens the default custom report editor or creation flow unless AlertIfNoInternet returns
        /// true; a changed default title later triggers a reload through ReportShouldBeReloaded.
        /// </summary>
        private async Task EditCustomReport()
        {
            if (await _connectivityService.AlertIfNoInternet())
            {
                return;
            }
            await _customReportNavigationService.EditOrCreateDefaultCustomReport();
        }


        /// <summary>
        /// Gives each multi-value cell its picker command and restores the option chosen earlier
        /// from the preferences cache, keyed by the cell label.
        /// </summary>
        private void SetUpMultipleTextValueCommands()
        {
            var multiValueCells = _sectionCells?.Where(y => 
                y.CarReportCellType == CarReportCellType.LongMultiValueCellType || y.CarReportCellType == CarReportCellType.ShortMultiValueCellType)?.OfType<ICarReportSectionMultipleTextValuesCell>()?.ToList();

            for (int i = 0; i < multiValueCells.Count; i++)
            {
                var cell = multiValueCells[i];
                cell.SetMultipleTextValueCommand = new MvxAsyncCommand(() => SetMultipleTextValue(cell));
                var selectedValue = _preferencesCache.Get(string.Format(Config.MultiValuePickerCacheKey, cell.Label));
                if (!string.IsNullOrEmpty(selectedValue))
                {
                    // The stored value is matched by substring. Example: stored "Diesel" with keys
                    // ["Petrol", "Diesel (EU)"] selects "Diesel (EU)", the first key that contains
                    // it.
                    var selectedValueMadeNice = cell.Keys.FirstOrDefault(k => k.Contains(selectedValue));
                    if (!string.IsNullOrEmpty(selectedValueMadeNice))
                    {
                        cell.SelectedOption = selectedValueMadeNice;
                    }
                }
            }
        }

        /// <summary>
        /// On a non-premium report every cell gets a locked cell command that leads to the premium
        /// purchase. A dual cell gives each of its two halves its own description command when that
        /// half has text; any other cell gets one for its own description.
        /// </summary>
        private void SetCellCommands()
        {
            foreach (var cell in _sectionCells)
            {
                if (!IsPremiumReport)
                {
                    cell.CellLockedDialogCommand = new MvxAsyncCommand(() => CellLockedDialog(cell));
                }

                if (cell is ICarReportSectionDualCell dualCell)
                {
                    if (dualCell.FirstCell != null && !string.IsNullOrEmpty(dualCell.FirstCell.Description))
                    {
                        dualCell.FirstCell.DescriptionDialogCommand =
                            new MvxAsyncCommand(() => DescriptionDialog(dualCell.FirstCell.Description));
                    }

                    if (dualCell.SecondCell != null && !string.IsNullOrEmpty(dualCell.SecondCell.Description))
                    {
                        dualCell.SecondCell.DescriptionDialogCommand =
                            new MvxAsyncCommand(() => DescriptionDialog(dualCell.SecondCell.Description));
                    }
                }
                else if (!string.IsNullOrEmpty(cell.Description))
                {
                    cell.DescriptionDialogCommand = new MvxAsyncCommand(() => DescriptionDialog(cell.Description));
                }
            }
        }

        /// <summary>
        /// Wires feedback and PDF download on the first footer section, if there is one; the
        /// feedback flow here ignores the rating screen's result.
        /// </summary>
        private void SetFooterCommand()
        {
            var footer = CarReportListItemModels?.OfType<ICarReportFooterSection>().FirstOrDefault();

            if (footer == null)
            {
                return;
            }

            footer.GiveFeedbackCommand = new MvxAsyncCommand(async () =>
            {
                var parameter = new RatingViewModelParameter(new UserRatingFeedback
                    {
                        LicensePlateNumber = CarLicensePlateNumber
                    });
                await NavigationService.Navigate<RatingViewModel, RatingViewModelParameter>(parameter);
            });
            
            footer.DownloadCarReportPdfCommand = new MvxAsyncCommand(() => DownloadCarReportPdf("footer"));
        }

        /// <summary>
        /// Shows a picker for the cell's options with the current one selected; null input, offline
        /// state or a cancelled picker leave the cell unchanged.
        /// </summary>
        private async Task SetMultipleTextValue(ICarReportSectionMultipleTextValuesCell carReportSectionMultipleTextValuesCell)
        {
            if (carReportSectionMultipleTextValuesCell == null || await _connectivityService.AlertIfNoInternet())
            {
                return;
            }

            var selectItem = new SelectItem
            {
                Title = carReportSectionMultipleTextValuesCell.Label,
                Items = carReportSectionMultipleTextValuesCell.Keys,
                CancelButtontext = AppResources.Cancel,
                ConfirmButtontext = AppResources.Okay,
                SelectedItem = carReportSectionMultipleTextValuesCell.SelectedOption,
                CacheKey = Config.MultiValuePickerCacheKey
            };

            var selectedItem =
                await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(selectItem);

            if (selectedItem == null)
            {
                return;
            }

            carReportSectionMultipleTextValuesCell.SelectedOption = selectedItem.SelectedItem;
        }

        /// <summary>
        /// Tracks the locked cell tap when both the cell and the report are present, then always
        /// starts the premium purchase.
        /// </summary>
        public async Task CellLockedDialog(ICarReportSectionCell carReportSectionCell)
        {
            if (carReportSectionCell != null && _carReport != null)
            {
                _analyticsService.TrackEvent(new CarReportBuyPremiumLockClickEvent(carReportSectionCell.ReportSectionType, carReportSectionCell.Label, _carReport.Car));
            }
            await BuyPremiumReport();
        }

        /// <summary>
        /// Mirrors the stored preferred report type into the bindable CarReportType.
        /// </summary>
        private void SetCarReportType()
        {
            CarReportType = _carService.GetPrefferedReportType();
        }

        /// <summary>
        /// Empty descriptions show no dialog.
        /// </summary>
        public async Task DescriptionDialog(string description)
        {
            if (string.IsNullOrEmpty(description))
            {
                return;
            }

            await _userDialogService.AlertAsync(description);
        }

        /// <summary>
        /// Handles three cache keys. A change to this plate's report cache, when that report is no
        /// longer cached, drops _carReport so the next reload fetches it again. A products change
        /// reprices the cells, and a subscriptions change updates the header's bell state; these
        /// two run on the thread pool.
        /// </summary>
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            if (cacheUpdateMessage.CacheKey == _carService.GetCarReportCacheKey(CarLicensePlateNumber) &&
                !_carService.CarReportIsCached(_carReport?.Car?.LicensePlateNumber))
            {
                _carReport = null;
            }
            else if (cacheUpdateMessage.CacheKey == Config.ProductsCacheKey)
            {
                Task.Run(async () =>
                {
                    await UpdatePricing();
                });
            }
            else if (cacheUpdateMessage.CacheKey == Config.VehicleSubscriptionsCacheKey)
            {
                Task.Run(async () =>
                {
                    _headerSection.IsSubscribedToNotifications = await _vehicleSubscriptionCoreService.IsSubscribedToVehicle(CarLicensePlateNumber);
                });
            }
        }

        /// <summary>
        /// Each time the view appears, the reload check runs on the thread pool so the appearing
        /// call returns without waiting.
        /// </summary>
        public override void ViewAppearing()
        {
            base.ViewAppearing();
            Task.Run(async () =>
            {
                if (await ReportShouldBeReloaded())
                {
                    await Reload();
                }
            });
        }

        /// <summary>
        /// True when the default custom report title changed (checked only if a title was
        /// recorded), the preferred report type changed, the plate's report is no longer cached, or
        /// there is no report. The baseline is the state at the last Refresh, so each change
        /// triggers one reload.
        /// </summary>
        private async Task<bool> ReportShouldBeReloaded()
        {
            var defaultCustomReportChanged = _initialCustomReportTitle != null &&
                                             _initialCustomReportTitle !=
                                             await _customReportService.GetDefaultCustomReporTitle();
            var defaultReportTypeChanged = _initialReportType != _carService.GetPrefferedReportType();
            var reportIsCached = _carService.CarReportIsCached(CarLicensePlateNumber);
            return (defaultCustomReportChanged || defaultReportTypeChanged || !reportIsCached) || _carReport == null;
        }

        /// <summary>
        /// Opens report configuration for this plate; changing the preferred report type there
        /// leads to a reload the next time the view appears.
        /// </summary>
        private async Task ConfigureReport()
        {
            await NavigationService
                .Navigate<ReportConfigurationViewModel, ReportConfigurationViewModelParameter>(
                    new ReportConfigurationViewModelParameter(CarLicensePlateNumber));
        }

        /// <summary>
        /// Shows the new features alert once for each major.minor app version, up to 8.4. Versions
        /// above 8.4 skip it and, outside production, show a reminder alert instead. Version
        /// "8.4.0" already counts as above the two-part Version(8, 4), since that one has no build
        /// number.
        /// </summary>
        private async Task DisplayNewFeaturesDialog()
        {
            var currentAppVersion = new Version(_appPlatform.Version);
            if(currentAppVersion > new Version(8, 4))
            {
                if(Config.Environment != Config.ProdEnvironment)
                {
                    await _userDialogService.AlertAsync("DisplayNewFeaturesDialog should be removed or updated for this version.");
                }
                return;
            }
            // Example: version 8.3.2 builds its seen key from "8.3", so a later 8.3.5 finds the
            // flag set and shows nothing.
            var cacheKey = string.Format(Config.CarReportNewFeaturesAlertSeenCacheKey, $"{currentAppVersion.Major}.{currentAppVersion.Minor}");
            var hasSeenNewfeaturesDialog = _preferencesCache.GetBool(cacheKey);
            if (hasSeenNewfeaturesDialog)
            {
                return;
            }
            // The seen flag is saved before the alert is shown, so the alert does not come back
            // even if it is never dismissed.
            _preferencesCache.Insert(cacheKey, true);
            await _userDialogService.AlertAsync(AppResources.CarReportNewFeatureMessage, AppResources.NewFeatures);
        }
    }
}
