/*
 * Shows the vehicle report for one license plate and wires every interactive piece of it. Prepare
 * takes the report passed in by navigation. Initialize reads the stored configuration, builds the
 * bottom-bar purchase promotion, then runs Reload, which wraps Refresh in a loading indicator.
 * Refresh fetches the report when needed, builds the section list through CarReportSectionsFactory
 * and flattens its cells into _sectionCells. It then prices the product buttons and attaches
 * commands to the header, cells, banners, adverts and footer. _carReport is shared state:
 * cache-update messages clear it, and ViewAppearing reloads when it is null or a stored preference
 * has changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Configurations;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Account;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto;
using Torraria.Dto.CarReports;
using Torraria.Settings;
using FluentValidation.Results;
using MvvmCross.Commands;
using MvvmCross.Core;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Torraria.Core.Features.ProductPurchasePromotions;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Services;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Services.Enums;
using MvvmCross.Plugin.Messenger;
using Xamarin.Essentials;
using Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerSelection;
using Torraria.Core.Features.ProductPurchasePromotions.Services;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.AddCarToLists;
using Torraria.Core.ViewModels.Checkout;
using Torraria.Core.ViewModels.KilometerChecks;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.MarketValuations;
using Torraria.Core.ViewModels.ReportConfiguration;
using Torraria.Core.ViewModels.TotalCostOfOwnershipPurchases;
using Torraria.Core.ViewModels.TotalCostOfOwnerships;
using Torraria.Core.ViewModels.UserRatings;
using Torraria.Services.Messages;
using Torraria.Core.Factories;
using Newtonsoft.Json.Linq;

namespace Torraria.Core.ViewModels.CarReports
{
    /// <summary>
    /// Screen-level view model that takes a CarReportViewModelParameter and closes with a
    /// CarReportViewModelResult, either empty or carrying a tab to switch to.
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
        private readonly ICarEditionService _carEditionService;
        private readonly ICustomReportNavigationService _customReportNavigationService;
        private readonly IProductsService _productsService;
        private readonly IVehicleSubscriptionCoreService _vehicleSubscriptionCoreService;
        private readonly IConnectivityService _connectivityService;
        private readonly IBrowserService _browserService;
        private readonly IProductPurchasePromotionsModelService _productPurchasePromotionsModelService;

        /// <summary>
        /// The report on screen. Null means Refresh must fetch it again; Reload,
        /// OnCacheUpdateMessage and a failed fetch all set or leave it null.
        /// </summary>
        private CarReport _carReport;
        /// <summary>
        /// Product fields are filled by UpdatePricing and read by GetProductPrice, which falls back
        /// to a price of 0 while a product is still null.
        /// </summary>
        private Product premiumProduct;
        private Product _kilometerProduct;
        private List<Product> _environmentStickerProducts;
        private Product _tcoProduct;
        private Product _marketValuationProduct;
        /// <summary>
        /// First header section of the current list, found by SetHeaderDetails. AddCarToList,
        /// AddCarComment and the subscription cache handler read it.
        /// </summary>
        private ICarReportHeaderSection _headerSection;
        private CarReportConfig _carReportConfig;
        private string _carReportType;
        /// <summary>
        /// Snapshot of the default custom report title; ReportShouldBeReloaded compares it with the
        /// current value.
        /// </summary>
        private string _initialCustomReportTitle;
        /// <summary>
        /// Snapshot of the preferred report type, compared by ReportShouldBeReloaded in the same
        /// way.
        /// </summary>
        private string _initialReportType;

        /// <summary>
        /// Flat list of every cell in every expandable section, modal children included, rebuilt by
        /// ExtractAllCells on each Refresh.
        /// </summary>
        private IList<ICarReportSectionCell> _sectionCells;

        public CarReportViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            ICarService carService,
            ICarListService carListService,
            IUserDialogService userDialogService,
            IShareService shareService,
            IAnalyticsService analyticsService,
            IAppReviewService appReviewService,
            IPreferencesCache preferencesCache,
            ITotalCostOfOwnershipService totalCostOfOwnershipService,
            ILicensePlateService licensePlateService,
            ICustomReportService customReportService,
            ICarEditionService carEditionService,
            ICustomReportNavigationService customReportNavigationService,
            IProductsService productsService,
            IMvxMessenger mvxMessenger,
            IVehicleSubscriptionCoreService vehicleSubscriptionCoreService,
            IConnectivityService connectivityService,
            IBrowserService browserService,
            IProductPurchasePromotionsModelService productPurchasePromotionsModelService)
            : base(mvxLogProvider, mvxNavigationService)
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
            _vehicleSubscriptionCoreService = vehicleSubscriptionCoreService;
            _connectivityService = connectivityService;
            _browserService = browserService;
            _productPurchasePromotionsModelService = productPurchasePromotionsModelService;

            // With MvxReference.Weak the messenger holds the handler weakly, so the subscription
            // lasts only while its token stays referenced; the token is therefore handed to
            // AddSubscriptionToken.
            AddSubscriptionToken(
               mvxMessenger.Subscribe<CacheUpdateMessage>(message => OnCacheUpdateMessage(message), MvxReference.Weak));

            // Starts with an empty list so bindings see a non-null collection before the first
            // Refresh replaces it.
            CarReportListItemModels = new List<ICarReportSection>();
            
            // The commands are created once. EditCustomReportCommand is the one instance that
            // SetSectionEditCommand assigns to every editable section.
            BuyPremiumReportFromBottomBarCommand = new MvxAsyncCommand(BuyPremiumReportFromBottomBar);
            ConfigureReportCommand = new MvxAsyncCommand(ConfigureReport);
            EditCustomReportCommand = new MvxAsyncCommand(EditCustomReport);
        }

        /// <summary>
        /// Mirrors the service's preferred report type; SetCarReportType refreshes it in Prepare
        /// and in each Refresh.
        /// </summary>
        public string CarReportType
        {
            get => _carReportType;
            private set
            {
                // Ordinal comparison, so a change notification is raised only when the text
                // actually differs.
                if (string.Equals(_carReportType, value, StringComparison.Ordinal))
                {
                    return;
                }

                _carReportType = value;
                RaisePropertyChanged(() => CarReportType);
            }
        }

        public IMvxAsyncCommand BuyPremiumReportFromBottomBarCommand { get; }

        public IMvxAsyncCommand ConfigureReportCommand { get; }

        private IMvxAsyncCommand EditCustomReportCommand { get; }

        private string _carLicensePlateNumber;

        public string CarLicensePlateNumber
        {
            get => _carLicensePlateNumber;
            private set
            {
                if (string.Equals(_carLicensePlateNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _carLicensePlateNumber = value;
                RaisePropertyChanged(() => CarLicensePlateNumber);
            }
        }

        private bool _isPremiumReport;
        /// <summary>
        /// Set from the loaded report. SetCellCommands reads it to decide whether cells get the
        /// locked-content purchase command.
        /// </summary>
        public bool IsPremiumReport
        {
            get => _isPremiumReport;
            set
            {
                if (_isPremiumReport == value)
                {
                    return;
                }

                _isPremiumReport = value;
                RaisePropertyChanged(() => IsPremiumReport);
            }
        }

        private bool _initialised;
        /// <summary>
        /// False while a Reload is in progress and true once it finishes. Reload also uses it to
        /// tell the first load apart from later ones.
        /// </summary>
        public bool Initialised
        {
            get => _initialised;
            private set
            {
                if (_initialised == value)
                {
                    return;
                }

                _initialised = value;
                RaisePropertyChanged(() => Initialised);
            }
        }

        private string _buyPremiumBarImage;
        public string BuyPremiumBarImage
        {
            get => _buyPremiumBarImage;
            private set
            {
                if (string.Equals(_buyPremiumBarImage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _buyPremiumBarImage = value;
                RaisePropertyChanged(() => BuyPremiumBarImage);
            }
        }

        private string _premiumBarTitle;
        public string PremiumBarTitle
        {
            get => _premiumBarTitle;
            private set
            {
                if (string.Equals(_premiumBarTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                _premiumBarTitle = value;
                RaisePropertyChanged(() => PremiumBarTitle);
            }
        }

        private IProductPurchasePromotionModel _buyPremium;
        /// <summary>
        /// Promotion model behind the bottom purchase bar. BuyPremiumReport reads its
        /// OriginalProductCode, so purchases depend on SetBuyPremiumButton having set it.
        /// </summary>
        public IProductPurchasePromotionModel BuyPremium
        {
            get => _buyPremium;
            private set
            {
                if (Equals(_buyPremium, value))
                {
                    return;
                }

                _buyPremium = value;
                RaisePropertyChanged(() => BuyPremium);
            }
        }
        
        private IList<ICarReportSection> _carReportListItemModels;
        /// <summary>
        /// The whole list is replaced on each Refresh; a new reference always differs, so the view
        /// is notified every time.
        /// </summary>
        public IList<ICarReportSection> CarReportListItemModels
        {
            get => _carReportListItemModels;
            private set
            {
                if (Equals(_carReportListItemModels, value))
                {
                    return;
                }

                _carReportListItemModels = value;
                RaisePropertyChanged(() => CarReportListItemModels);
            }
        }

        /// <summary>
        /// Runs before Initialize. parameter.CarReport and its Car must be non-null, because the
        /// plate number is read from them immediately.
        /// </summary>
        public override void Prepare(CarReportViewModelParameter parameter)
        {
            _carReport = parameter.CarReport;
            CarLicensePlateNumber = _carReport.Car.LicensePlateNumber.AsDefaultLicensePlateNumber();
            SetCarReportType();
        }

        /// <summary>
        /// Order matters. The configuration snapshots and BuyPremium exist before the first Refresh
        /// wires purchase commands, and the view event is tracked last so it describes the loaded
        /// report.
        /// </summary>
        public override async Task Initialize()
        {
            await SetInitialReportConfigurations();
            await SetBuyPremiumButton();
            await Reload();
            await TrackCarReportEvents();
        }

        private async Task SetBuyPremiumButton()
        {
            // Asks for a promotion for the "premium" product code, bound to the bottom-bar command
            // and the report's own button text.
            var buyPremium = await _productPurchasePromotionsModelService.GetPurchasePromotionOrDefaultModel
            (
                productCode: "premium",
                buyCommand: BuyPremiumReportFromBottomBarCommand,
                buttonText: _carReport.BuyPremiumButtonText
            );

            // Without a promotion model the screen closes instead of showing a purchase bar it
            // cannot fill.
            if (buyPremium.IsFailure)
            {
                await CloseView();
                return;
            }
            
            BuyPremium = buyPremium.Value;
        }

        
        /// <summary>
        /// Sends a view event only when a report is loaded. The awaited completed task only keeps
        /// the async signature.
        /// </summary>
        private async Task TrackCarReportEvents()
        {
            if (_carReport != null)
            {
                _analyticsService.TrackEvent(new CarReportViewEvent(_carReport));
            }

            await Task.CompletedTask;
        }

        private async Task SetInitialReportConfigurations()
        {
            // Snapshot of the preferred type taken here, compared later in ReportShouldBeReloaded.
            _initialReportType = _carService.GetPrefferedReportType();

            BuyPremiumBarImage = _carReport.Car.ImageUrl;
            IsPremiumReport = _carReport.IsPremiumReport;
            // Reads the title snapshot together with the report config, which the banner wiring
            // uses to recognise the environment sticker banner URL.
            _initialCustomReportTitle = await _customReportService.GetDefaultCustomReporTitle();

            _carReportConfig = await _carService.GetCarReportConfig();
        }

        /// <summary>
        /// On the first call Initialised is still false, so no spinner is shown and the report from
        /// Prepare is kept, which lets Refresh skip the fetch. Later calls clear _carReport so
        /// Refresh fetches a fresh copy.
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

                // The 800 ms delay runs alongside Refresh, so the loading phase lasts at least
                // that long even when the report comes from memory.
                await Task.WhenAll(Task.Delay(800), Refresh(refreshCache));
            }
            finally
            {
                // The finally block hides the spinner and sets Initialised even when Refresh
                // throws. The grouped report type gets an extra 300 ms before the spinner is
                // hidden.
                if (_carService.GetPrefferedReportType() == "Grouped")
                {
                    await Task.Delay(300);
                }

                _userDialogService.HideLoading();
                Initialised = true;
            }
        }

        /// <summary>
        /// A fetch happens only when there is no report or a refresh is forced. AlertIfNoInternet
        /// returns true when offline, and then no fetch is made.
        /// </summary>
        protected override async Task Refresh(bool refreshCache = false)
        {
            if ((_carReport is null || refreshCache) && !await _connectivityService.AlertIfNoInternet())
            {
                _carReport = await _carService.GetCarReport(CarLicensePlateNumber, refreshCache);
            }

            // No report, either because the fetch returned nothing or because the device was
            // offline with nothing loaded: the review score is lowered by one, and after a
            // one-second pause the screen closes with an empty result.
            if (_carReport == null)
            {
                _appReviewService.DecreasePositiveExperience(1);
                await Task.Delay(1000);
                await NavigationService.Close(this, new CarReportViewModelResult());
                return;
            }

            PremiumBarTitle = _carReport.PremiumBarTitle;

            // Re-reads the snapshots on every Refresh, so ReportShouldBeReloaded compares against
            // the state that was last loaded, not the state at first open.
            await SetInitialReportConfigurations();
            SetCarReportType();

            var newCarReportList = CarReportSectionsFactory.GenerateCarReportList(_carReport, _carService, _analyticsService);
            // The review prompt is inserted at index 2, so with sections [header, A, B] it becomes
            // the third item: [header, A, review, B]. The index must not exceed the list's Count.
            if (_appReviewService.ShouldAskForAppReview())
            {
                var appReviewSection = GetAppReviewSection();
                newCarReportList.Insert(2, appReviewSection);
            }
            
            CarReportListItemModels = newCarReportList;

            // Must run before UpdatePricing, SetUpMultipleTextValueCommands and SetCellCommands,
            // since all three walk _sectionCells.
            ExtractAllCells();

            // The three run concurrently. Each writes different state: product fields and cell
            // prices, the header section, and the title.
            await Task.WhenAll(UpdatePricing(), SetHeaderDetails(), SetCustomReportTitle());

            // These steps only attach commands to the sections and cells that are now in place, so
            // they can run in any order after the list exists.
            SetSectionEditCommand();
            SetUpMultipleTextValueCommands();
            SetCellCommands();
            SetTorrariaBannerCommands();
            SetAdvertCommands();
            SetFooterCommand();

            _appReviewService.IncreasePositiveExperience(1);

            // A forced refresh also asks the cost-of-ownership service to load its data again; the
            // result is discarded here.
            if (refreshCache)
            {
                await _totalCostOfOwnershipService.GetTotalCostOfOwnerships(true, false);
            }

            // Premium reports also update the premium cache; every loaded report updates the
            // history cache.
            if (_carReport.IsPremiumReport)
            {
                _carListService.UpdatePremiumCacheWithNewCarSpot(_carReport.Car);
            }

            _carListService.UpdateHistoryCacheWithNewCarSpot(_carReport.Car);
        }

        private async Task SetCustomReportTitle()
        {
            Title = await _customReportService.GetDefaultCustomReporTitle();
        }

        /// <summary>
        /// The dismiss command postpones the review request and reloads. The rebuilt list asks
        /// ShouldAskForAppReview again before placing the prompt.
        /// </summary>
        private CarReportAppReviewSection GetAppReviewSection()
        {
            var appReviewCell = new CarReportSectionAppReviewCell();
            appReviewCell.StarSelectedCommand = new MvxAsyncCommand<long>(AppReviewSelected);
            var carReportAppReviewSection = new CarReportAppReviewSection(appReviewCell);
            carReportAppReviewSection.AnalyticsService = _analyticsService;
            carReportAppReviewSection.DismissCommand = new MvxAsyncCommand(async () =>
            {
                _appReviewService.AskForReviewLater();
                await Reload();
            });
            return carReportAppReviewSection;
        }

        /// <summary>
        /// The star count is narrowed from long to int and sent to RatingViewModel with the current
        /// plate. The report reloads only when that screen reports a changed preference.
        /// </summary>
        private async Task AppReviewSelected(long arg)
        {
            var rating = new UserRatingFeedback
            {
                Rating = (int)arg,
                LicensePlateNumber = CarLicensePlateNumber
            };

            var parameter = new RatingViewModelParameter(rating);

            var viewModelResult = await NavigationService.Navigate<RatingViewModel, RatingViewModelParameter, RatingViewModelResult>(parameter);

            if (viewModelResult?.UserPreferenceChanged == true)
            {
                await Reload();
            }
        }

        private async Task SetHeaderDetails()
        {
            // Without a header section nothing is wired, and _headerSection stays null.
            _headerSection = CarReportListItemModels.OfType<ICarReportHeaderSection>().FirstOrDefault();
            if (_headerSection is null)
            {
                return;
            }

            _headerSection.AddToListCommand = new MvxAsyncCommand(AddCarToList);
            _headerSection.AddCommentCommand = new MvxAsyncCommand(AddCarComment);
            _headerSection.ShareCommand = new MvxAsyncCommand(ShareCar);
            _headerSection.AddToNotificationSubscriptionsCommand = new MvxAsyncCommand(ToggleVehicleNotificationSubscription);
            // The favourites flag, comment and subscription state are awaited one after another
            // after the commands are attached.
            _headerSection.IsAddedToCarList = await _carListService.CarIsAddedToFavourites(_carReport?.Car);
            _headerSection.UserComment = await _carListService.GetCarComment(_carReport?.Car?.LicensePlateNumber);
            _headerSection.EditEditionCommand = new MvxAsyncCommand(EditEdition);
            _headerSection.SearchCarLicensePlateNumberCommand = new MvxAsyncCommand<string>(SearchCarLicensePlateNumber);
            _headerSection.EditCarLicensePlateNumberCommand = new MvxAsyncCommand(EditCarLicensePlateNumber);
            _headerSection.SetLicensePlateService(_licensePlateService);
            _headerSection.IsSubscribedToNotifications = await _vehicleSubscriptionCoreService.IsSubscribedToVehicle(CarLicensePlateNumber);
            // The header and footer share DownloadCarReportPdf; the string only tells the
            // analytics event which one was tapped.
            _headerSection.DownloadCarReportPdfCommand = new MvxAsyncCommand(async () => await DownloadCarReportPdf("header"));
        }

        private async Task EditEdition()
        {
            // An edition id that is not among the report's options drops the stored preferred
            // edition and forces a fetch, so the server picks the edition again.
            bool editionIdIsValid = _carEditionService.IsValidEditionCode(_carReport.EditionOptions?.Keys.ToList(), _carReport.Car.AutoTelexId);

            if (!editionIdIsValid)
            {
                _carEditionService.RemoveReportPreferedEditionCode(CarLicensePlateNumber);
                await Reload(refreshCache: true);
                return;
            }

            // A non-numeric id leaves edition at 0. Edition option keys are ints, so the current
            // edition is found by this parsed value.
            int.TryParse(_carReport.Car.AutoTelexId, out int edition);

            if (_carReport.EditionOptions != null)
            {
                var selectedEdition = await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(new SelectItem
                {
                    Title = AppResources.SelectEdition,
                    Items = _carReport.EditionOptions.Values,
                    CancelButtontext = AppResources.Cancel,
                    ConfirmButtontext = AppResources.Okay,
                    SelectedItem = _carReport.EditionOptions[edition]
                });

                // A null result means the picker was cancelled, and nothing changes.
                if (selectedEdition is null)
                {
                    return;
                }

                // The picker returns a display value, so the key is found by matching values. When
                // nothing matches, the default pair has a null Value and the string check below
                // skips it.
                var selectedEditionKeyPair = _carReport.EditionOptions.FirstOrDefault(
                                e => e.Value.Equals(selectedEdition.SelectedItem));

                if (!string.IsNullOrEmpty(selectedEditionKeyPair.Value))
                {
                    // The choice is always stored, but a refetch happens only for a different
                    // edition. For example, current 1234 and chosen key 5678 store "5678" and
                    // reload with refreshCache.
                    _carEditionService.SetReportPreferedEditionCode(CarLicensePlateNumber, selectedEditionKeyPair.Key.ToString());
                    if (selectedEditionKeyPair.Key != edition)
                    {
                        await Reload(refreshCache: true);
                    }
                }
            }
        }

        /// <summary>
        /// Invalid plates get an alert and no request. A valid plate is fetched once only to prove
        /// a report exists; the plate is switched only then, and Reload fetches the report again
        /// under the new plate.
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
                var carReport = await _carService.GetCarReport(licensePlateNumber, false);
                if (carReport == null)
                {
                    return;
                }

                CarLicensePlateNumber = licensePlateNumber;
                await Reload();
            }
            finally
            {
                // Hides the spinner on every path, including the early return when no report came
                // back.
                _userDialogService.HideLoading();
            }
        }

        /// <summary>
        /// The lookup screen receives the current plate and returns a report. Only a different
        /// plate causes a switch and reload; the returned report object itself is not kept.
        /// </summary>
        private async Task EditCarLicensePlateNumber()
        {
            var result = await NavigationService.Navigate<GetCarReportViewModel, string, CarReport>(CarLicensePlateNumber);

            if (result != null && result.Car.LicensePlateNumber != CarLicensePlateNumber)
            {
                CarLicensePlateNumber = result.Car.LicensePlateNumber;
                await Reload();
            }
        }

        private async Task AddCarToList()
        {
            var result =
                await NavigationService
                .Navigate<AddCarToListViewModel, AddCarToListViewModelParameter, AddCarToListViewModelResult>
                    (new AddCarToListViewModelParameter(_carReport.Car.LicensePlateNumber));

            // The favourites flag is read again only when the list screen reports a change.
            if (result?.ListChanged ?? false)
            {
                _headerSection.IsAddedToCarList = await _carListService.CarIsAddedToFavourites(_carReport?.Car);
            }
        }

        private async Task AddCarComment()
        {
            // The header's current comment is copied onto the car first so the comment screen
            // opens with it. Whatever the screen returns becomes the header comment.
            _carReport.Car.Comment = _headerSection.UserComment;
            _headerSection.UserComment = await NavigationService.Navigate<CarCommentViewModel, Car, string>(_carReport.Car);
        }

        private async Task ShareCar()
        {
            await _shareService.ShareCar(_carReport.Car);
        }

        /// <summary>
        /// Tracks the click before showing the downloading spinner. The finally block hides the
        /// spinner even when the download throws.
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

        private async Task ToggleVehicleNotificationSubscription()
        {
            await _vehicleSubscriptionCoreService.ToggleVehicleSubscription(CarLicensePlateNumber);
        }

        /// <summary>
        /// Flattens sections into one cell list and stamps each cell with its section's type, which
        /// the purchase and lock analytics events read. For example, a section with a preview cell
        /// and two cells, one of them a modal with three children, adds 1 + 2 + 3 = 6 entries.
        /// </summary>
        private void ExtractAllCells()
        {
            _sectionCells = new List<ICarReportSectionCell>();
            // A null section list leaves _sectionCells empty rather than null, so later loops over
            // it still work.
            var textViewSections = CarReportListItemModels?.OfType<ICarReportExpandableSection>();
            if (textViewSections == null)
            {
                return;
            }

            foreach (var textViewSection in textViewSections)
            {
                _sectionCells.Add(textViewSection.CarReportPreviewCell);
                foreach (var carReportSectionCell in textViewSection.SectionCells)
                {
                    carReportSectionCell.ReportSectionType = textViewSection.ReportSectionType;
                    _sectionCells.Add(carReportSectionCell);
                    if (carReportSectionCell.CarReportCellType == CarReportCellType.ModalCell &&
                        carReportSectionCell is ICarReportSectionModalCell modalCell)
                    {
                        foreach (var child in modalCell.Children)
                        {
                            _sectionCells.Add(child);
                            child.ReportSectionType = textViewSection.ReportSectionType;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Products are loaded one at a time. When the premium product is missing or costs less
        /// than 1, a second lookup for "premium" with its flag set to true is tried, and a
        /// still-bad price is reported as an error but does not stop the method.
        /// </summary>
        private async Task UpdatePricing()
        {
            try
            {
                premiumProduct = await _productsService.GetPremiumProduct();
                _kilometerProduct = await _productsService.GetKilometerCheckProduct();
                _environmentStickerProducts = await _productsService.GetEnvironmentalStickerProducts();
                _tcoProduct = await _productsService.GetTcoProduct();
                _marketValuationProduct = await _productsService.GetProduct("market_valuation", false);

                if (premiumProduct == null || premiumProduct.Price < 1)
                {
                    premiumProduct = await _productsService.GetProduct("premium", true);
                    if (premiumProduct == null || premiumProduct.Price < 1)
                    {
                        _analyticsService.TrackError("CarReportViewModel  PremiumProduct price was: " + premiumProduct?.Price);
                    }
                }
                
                
                // Only the three product-button cell types are kept, and then only those
                // implementing the product button interface.
                var productCells = _sectionCells
                    ?.Where(sc =>
                        sc.CarReportCellType == CarReportCellType.ProductButtonCell ||
                        sc.CarReportCellType == CarReportCellType.TotalCostOfOwnership ||
                        sc.CarReportCellType == CarReportCellType.EnvironmentalStickerButton)
                    .OfType<ICarReportSectionProductButtonCell>()
                    .ToList();

                if (productCells != null && productCells.Any())
                {
                    foreach (var cell in productCells)
                    {
                        // Each loop iteration captures its own cell, so each tracking action
                        // reports that cell's section and text.
                        Action trackingFunc = () => _analyticsService.TrackEvent(
                            new CarReportBuyPremiumCellClickEvent(cell.ReportSectionType, cell.ButtonText, _carReport.Car));

                        cell.ButtonClickCommand = GetProductButtonCommand(cell.ProductCode, trackingFunc);
                        cell.SetButtonPrice(GetProductPrice(cell.ProductCode));
                    }
                }
            }
            catch (Exception ex)
            {
                var properties = new Dictionary<string, string>
                {
                    {"_premiumProduct", (premiumProduct is not null).ToString()},
                    {"_kilometerProduct", (_kilometerProduct is not null).ToString()},
                    {"_environmentStickerProducts", (_environmentStickerProducts is not null).ToString()},
                    {"_tcoProduct", (_tcoProduct is not null).ToString()}
                };
                _analyticsService.TrackException(ex, properties);
            }
        }

        /// <summary>
        /// The product code is classified by the ProductCodes checks in a fixed order, and the
        /// first match wins. A missing product prices at 0; sticker codes are matched exactly
        /// against the loaded sticker list.
        /// </summary>
        private double GetProductPrice(string productCode)
        {
            if (ProductCodes.IsSinglePremiumReportProduct(productCode))
            {
                return premiumProduct?.Price ?? 0;
            }

            if (ProductCodes.IsKilometerCheckProduct(productCode))
            {
                return _kilometerProduct?.Price ?? 0;
            }

            if (ProductCodes.IsEnvironmentalStickerProduct(productCode))
            {
                return _environmentStickerProducts?.FirstOrDefault(x => x.Code == productCode)?.Price ?? 0;
            }

            if (ProductCodes.IsTcoProduct(productCode))
            {
                return _tcoProduct?.Price ?? 0;
            }

            if (ProductCodes.IsMarketValuationProduct(productCode))
            {
                return _marketValuationProduct?.Price ?? 0;
            }

            // Codes outside the five families throw. UpdatePricing catches this and logs it.
            throw new NotImplementedException("GetProductPrice does hot implement product code: " + productCode);
        }
        
        /// <summary>
        /// Uses the same classification order as GetProductPrice. Each command runs the tracking
        /// action first, then that product's purchase or navigation flow.
        /// </summary>
        private IMvxAsyncCommand GetProductButtonCommand(string productCode, Action trackingFunc)
        {
            if (ProductCodes.IsSinglePremiumReportProduct(productCode))
            {
                return new MvxAsyncCommand( async () =>
                {
                    trackingFunc?.Invoke();
                    await BuyPremiumReport();
                });
            }

            if (ProductCodes.IsKilometerCheckProduct(productCode))
            {
                return new MvxAsyncCommand( async () =>
                {
                    trackingFunc?.Invoke();
                    await BuyKilometerCheck();
                });
            }
            
            if (ProductCodes.IsEnvironmentalStickerProduct(productCode))
            {
                return new MvxAsyncCommand( async () =>
                {
                    trackingFunc?.Invoke();
                    var parameter = new EnvironmentStickerSelectionViewModelParameter { LicensePlateNumber = CarLicensePlateNumber};
                    await NavigationService.Navigate<EnvironmentStickerSelectionViewModel, EnvironmentStickerSelectionViewModelParameter>(parameter);
                });
            }
            
            if (ProductCodes.IsTcoProduct(productCode))
            {
                return new MvxAsyncCommand( async () =>
                {
                    trackingFunc?.Invoke();
                    await BuyTco();
                });
            }
            
            if (ProductCodes.IsMarketValuationProduct(productCode))
            {
                return new MvxAsyncCommand( async () =>
                 {
                     trackingFunc?.Invoke();
                     await BuyMarketEvaluation();
                });
            }
            
            throw new NotImplementedException("GetProductButtonCommand does hot implement product code: " + productCode);
        }
        
        /// <summary>
        /// Offline does nothing beyond the alert. The checkout item uses the promotion's original
        /// product code and the current plate, and any exception from the checkout navigation is
        /// caught and dropped, so the calling command ends normally.
        /// </summary>
        private async Task BuyPremiumReport()
        {
            var noInternet = await _connectivityService.AlertIfNoInternet();
            if (noInternet)
            {
                return;
            }

            try
            {
                var item = new CheckoutItem
                (
                    productCode: BuyPremium.OriginalProductCode,
                    licensePlateNumber: CarLicensePlateNumber
                );

                var parameter = new CheckoutViewModelParameter(item);

                await NavigationService.Navigate<CheckoutViewModel, CheckoutViewModelParameter, CheckoutViewModelResult>(parameter);
            }
            catch (Exception)
            {
            }
        }

        private async Task BuyPremiumReportFromBottomBar()
        {
            _analyticsService.TrackEvent(new CarReportBuyPremiumBottomBarClickEvent(_carReport.BuyPremiumButtonText, _carReport.Car));
            await BuyPremiumReport();
        }

        /// <summary>
        /// Opens whichever cost-of-ownership screen fits the number of purchases already recorded
        /// for this car: a new form, an edit of the only one, or the full list.
        /// </summary>
        private async Task BuyTco()
        {
            var noInternet = await _connectivityService.AlertIfNoInternet();
            if (noInternet)
            {
                return;
            }

            var carTcos = await _totalCostOfOwnershipService.GetTotalCostOfOwnerships(_carReport.Car.LicensePlateNumber, false);
            switch (carTcos.Count)
            {
                case 0: //Create form
                    var newParameter = new TcoPurchaseFormFillViewModelParameter(_carReport.Car.LicensePlateNumber, null);
                    await NavigationService.Navigate<TcoPurchaseFormFillViewModel, TcoPurchaseFormFillViewModelParameter>(newParameter);
                    break;
                case 1: //Edit first form
                    var editParameter = new TcoPurchaseFormFillViewModelParameter(_carReport.Car.LicensePlateNumber, carTcos.FirstOrDefault()?.Id);
                    await NavigationService.Navigate<TcoPurchaseFormFillViewModel, TcoPurchaseFormFillViewModelParameter>(editParameter);
                    break;
                default: //Show all purchases
                    var tcoPurchasesParameter = new TcoPurchasesViewModelParameter(_carReport.Car.LicensePlateNumber);
                    await NavigationService.Navigate<TcoPurchasesViewModel, TcoPurchasesViewModelParameter>(tcoPurchasesParameter);
                    break;
            }
        }

        private async Task BuyMarketEvaluation()
        {
            // Opens the market valuation screen with the plate and no valuation id.
            await NavigationService.Navigate<MarketValuationViewModel, Tuple<string, Guid?>>(new Tuple<string, Guid?>(CarLicensePlateNumber, null));
        }

        private async Task BuyKilometerCheck()
        {
            // Starts the kilometer check with a new record holding only the plate.
            var parameter = new KmCheckViewModelParameter(new KilometerCheck { LicensePlateNumber = CarLicensePlateNumber });
            await NavigationService.Navigate<KmCheckViewModel, KmCheckViewModelParameter, KmCheckViewModelResult>(parameter);
        }
        
        /// <summary>
        /// A remove-ads tap is tracked and leads to the premium purchase.
        /// </summary>
        private void SetAdvertCommands()
        {
            // ToList is needed because ForEach exists on List, not on the OfType sequence.
            CarReportListItemModels?.OfType<ICarReportAdvertSection>().ToList().ForEach(a =>
                a.RemoveAdButtonCommand = new MvxAsyncCommand(async () =>
                {
                    _analyticsService.TrackEvent(new CarReportRemoveAdClickEvent());
                    await BuyPremiumReport();
                }));
        }

        /// <summary>
        /// A banner's action is chosen by priority. A product code gives the product purchase
        /// command. Otherwise a "tab" click id closes this screen with a tab index. Otherwise a URL
        /// opens in the external browser, unless it contains the configured environment sticker
        /// URL.
        /// </summary>
        private void SetTorrariaBannerCommands()
        {
            var torrariaBannerSections = CarReportListItemModels
                ?.OfType<ICarReportTorrariaBannerSection>()
                .ToList();

            torrariaBannerSections?.ForEach(b =>
            {
                if (!string.IsNullOrEmpty(b.ProductCode))
                {
                    Action trackingFunc = () => _analyticsService.TrackEvent(
                        new CarReportBuyProductBannerClickEvent(b.ProductCode, b.ClickEventId, _carReport.Car));
                    b.OpenLinkCommand = GetProductButtonCommand(b.ProductCode, trackingFunc);
                    return;
                }
                
                if (b.ClickEventId?.Contains("tab") ?? false)
                {
                    // Picks the first map key contained in the click id. If none matches, the
                    // banner gets no command at all, and the URL path below is skipped.
                    var tabKey = Config.TabNameIndexMap.Keys.FirstOrDefault(k => b.ClickEventId.Contains(k));

                    if (!string.IsNullOrEmpty(tabKey))
                    {
                        b.OpenLinkCommand = new MvxAsyncCommand(async () =>
                        {
                            var result = new CarReportViewModelResult
                            {
                                NavigateToTab = Config.TabNameIndexMap[tabKey],
                            };

                            // The screen closes first with the tab index in its result, and the
                            // click is tracked afterwards.
                            await NavigationService.Close(this, result);
                            _analyticsService.TrackEvent(new CarReportBannerClickEvent(b.Url, b.ClickEventId, _carReport.Car));
                        });
                    }

                    return;
                }

                if (!string.IsNullOrEmpty(b.Url))
                {
                    b.OpenLinkCommand = new MvxAsyncCommand(async () =>
                    {
                        await _browserService.Open(b.Url, BrowserLaunchMode.External);
                        _analyticsService.TrackEvent(new CarReportBannerClickEvent(b.Url, b.ClickEventId, _carReport.Car));
                    });
                }

                // With no config or no sticker URL, the plain browser command set above stays in
                // place.
                if (_carReportConfig == null)
                {
                    return;
                }

                if (string.IsNullOrEmpty(_carReportConfig.EnvironmentStickerBannerUrl))
                {
                    return;
                }

                // A URL containing the sticker banner URL replaces the browser command with
                // navigation to sticker selection.
                if (b.Url?.Contains(_carReportConfig.EnvironmentStickerBannerUrl) ?? false)
                {
                    b.OpenLinkCommand = new MvxAsyncCommand(async () =>
                    {
                        _analyticsService.TrackEvent(new CarReportBannerClickEvent(b.Url, b.ClickEventId, _carReport.Car));
                        var parameter = new EnvironmentStickerSelectionViewModelParameter { LicensePlateNumber = CarLicensePlateNumber };
                        await NavigationService.Navigate<EnvironmentStickerSelectionViewModel, EnvironmentStickerSelectionViewModelParameter>(parameter);
                    });
                }
            });
        }

        /// <summary>
        /// Every editable expandable section gets the same shared edit command.
        /// </summary>
        private void SetSectionEditCommand()
        {
            var editableSections = CarReportListItemModels
                ?.OfType<ICarReportExpandableSection>()
                .Where(s => s.IsEditable)
                .ToList();

            editableSections?.ForEach(s =>
            {
                s.EditSectionCommand = EditCustomReportCommand;
                return;
            });
        }

        private async Task EditCustomReport()
        {
            // Returns when AlertIfNoInternet reports true, the same result the purchase methods
            // treat as offline; otherwise the default custom report is edited or created.
            var hasInternet = await _connectivityService.AlertIfNoInternet();

            if (hasInternet)
            {
                return;
            }

            await _customReportNavigationService.EditOrCreateDefaultCustomReport();
        }

        /// <summary>
        /// Each multi-value or data-table picker cell gets a picker command. Its remembered choice
        /// is read from the preferences cache under the prefix plus the label, so a cell labelled
        /// "Fuel" reads "MultiValuePickerCacheKeyFuel".
        /// </summary>
        private void SetUpMultipleTextValueCommands()
        {
            foreach (var cell in _sectionCells
                .Where(y => y.CarReportCellType == CarReportCellType.MultipleTextValuesCell ||
                            y.CarReportCellType == CarReportCellType.DataTablePicker).OfType<ICarReportSectionMultipleTextValuesCell>()
                .ToList())
            {
                cell.SetMultipleTextValueCommand = new MvxAsyncCommand(() => SetMultipleTextValue(cell));

                var selectedValue = _preferencesCache.Get(string.Format("MultiValuePickerCacheKey{0}", cell.Label));

                if (string.IsNullOrEmpty(selectedValue))
                {
                    continue;
                }

                // The stored value is matched as a substring of the cell's keys, and the first key
                // containing it is selected. Missing or unmatched values leave the selection as
                // built.
                var option = cell.Keys.FirstOrDefault(k => k.Contains(selectedValue));

                if (string.IsNullOrEmpty(option))
                {
                    continue;
                }

                cell.SelectedOption = option;
            }
        }

        /// <summary>
        /// Non-premium reports give every cell a locked-content command that leads to purchase.
        /// Description dialogs are attached only where a description exists.
        /// </summary>
        private void SetCellCommands()
        {
            foreach (var cell in _sectionCells)
            {
                if (!IsPremiumReport)
                {
                    cell.CellLockedDialogCommand = new MvxAsyncCommand(async () => await CellLockedDialog(cell));
                }

                // Dual cells carry descriptions on their two sub-cells, so those get the dialog
                // commands instead of the outer cell.
                if (cell is ICarReportSectionDualCell dualCell)
                {
                    if (dualCell.FirstCell != null && !string.IsNullOrEmpty(dualCell.FirstCell.Description))
                    {
                        dualCell.FirstCell.DescriptionDialogCommand = new MvxAsyncCommand(async () =>
                            await DescriptionDialog(dualCell.FirstCell.Description));
                    }
                    if (dualCell.SecondCell != null && !string.IsNullOrEmpty(dualCell.SecondCell.Description))
                    {
                        dualCell.SecondCell.DescriptionDialogCommand = new MvxAsyncCommand(async () =>
                            await DescriptionDialog(dualCell.SecondCell.Description));
                    }
                }
                else if (!string.IsNullOrEmpty(cell.Description))
                {
                    cell.DescriptionDialogCommand = new MvxAsyncCommand(async () => await DescriptionDialog(cell.Description));
                }
            }
        }

        private void SetFooterCommand()
        {
            // Only the first footer section is wired.
            var footer = CarReportListItemModels?.OfType<ICarReportFooterSection>().FirstOrDefault();
            if (footer == null)
            {
                return;
            }

            footer.GiveFeedbackCommand = new MvxAsyncCommand(async () => await NavigationService.Navigate<RatingViewModel, RatingViewModelParameter>(new RatingViewModelParameter(new UserRatingFeedback() { LicensePlateNumber = CarLicensePlateNumber })));
            footer.DownloadCarReportPdfCommand = new MvxAsyncCommand(async () => await DownloadCarReportPdf("footer"));
        }

        private async Task SetMultipleTextValue(ICarReportSectionMultipleTextValuesCell carReportSectionMultipleTextValuesCell)
        {
            // Nothing opens for a null cell or when offline.
            if (carReportSectionMultipleTextValuesCell == null || await _connectivityService.AlertIfNoInternet())
            {
                return;
            }

            var parameter = new SelectItem
            {
                Title = carReportSectionMultipleTextValuesCell.Label,
                Items = carReportSectionMultipleTextValuesCell.Keys,
                CancelButtontext = AppResources.Cancel,
                ConfirmButtontext = AppResources.Okay,
                SelectedItem = carReportSectionMultipleTextValuesCell.SelectedOption,
                CacheKey = "MultiValuePickerCacheKey{0}"
            };

            var selectedEdition = await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(parameter);

            // A cancelled picker returns null and keeps the current selection.
            if (selectedEdition == null)
            {
                return;
            }

            carReportSectionMultipleTextValuesCell.SelectedOption = selectedEdition.SelectedItem;
        }

        /// <summary>
        /// The lock tap is tracked only when both the cell and the report are present, but the
        /// purchase flow always runs.
        /// </summary>
        private async Task CellLockedDialog(ICarReportSectionCell carReportSectionCell)
        {
            if (carReportSectionCell != null && _carReport != null)
            {
                _analyticsService.TrackEvent(new CarReportBuyPremiumLockClickEvent(carReportSectionCell.ReportSectionType, carReportSectionCell.Label, _carReport.Car));
            }

            await BuyPremiumReport();
        }

        private void SetCarReportType()
        {
            CarReportType = _carService.GetPrefferedReportType();
        }

        private async Task DescriptionDialog(string description)
        {
            if (string.IsNullOrEmpty(description))
            {
                return;
            }

            await _userDialogService.AlertAsync(description);
        }

        /// <summary>
        /// Handlers are checked in order and the first match returns. When this report's cache key
        /// changes and the report is no longer cached, _carReport is dropped, so the next
        /// ViewAppearing check reloads it.
        /// </summary>
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            if (cacheUpdateMessage.CacheKey == _carService.GetCarReportCacheKey(CarLicensePlateNumber)
                && !_carService.CarReportIsCached(_carReport?.Car?.LicensePlateNumber))
            {
                _carReport = null;
                return;
            }

            if (cacheUpdateMessage.CacheKey == "ProductsCacheKey")
            {
                // A products cache change re-runs UpdatePricing on the thread pool, repricing the
                // cells already wired.
                Task.Run(async () => await UpdatePricing());
                return;
            }

            if (cacheUpdateMessage.CacheKey == "VehicleSubscriptionsCacheKey")
            {
                // A subscriptions cache change re-reads the header's subscription flag for the
                // current plate.
                Task.Run(async () => _headerSection.IsSubscribedToNotifications = await _vehicleSubscriptionCoreService.IsSubscribedToVehicle(CarLicensePlateNumber));
            }
        }

        public override void ViewAppearing()
        {
            base.ViewAppearing();
            // The reload check runs on the thread pool so the appearing view is not held up by the
            // service calls.
            Task.Run(async () =>
            {
                if (await ReportShouldBeReloaded())
                {
                    await Reload();
                }
            });
        }

        /// <summary>
        /// Reload is needed when the default title changed since the snapshot (only if a snapshot
        /// exists), the preferred type changed, the report is no longer cached, or no report is
        /// loaded.
        /// </summary>
        private async Task<bool> ReportShouldBeReloaded()
        {
            bool titleChanged = _initialCustomReportTitle != null && _initialCustomReportTitle != await _customReportService.GetDefaultCustomReporTitle();
            bool customReportTypeChanged = _initialReportType != _carService.GetPrefferedReportType();
            bool reportIsCached = _carService.CarReportIsCached(CarLicensePlateNumber);

            return titleChanged || customReportTypeChanged || !reportIsCached || _carReport == null;
        }

        /// <summary>
        /// The configuration screen only receives the plate. Changes made there are picked up on
        /// return by the ViewAppearing check, through the stored title and report type.
        /// </summary>
        private async Task ConfigureReport()
        {
            await NavigationService.Navigate<ReportConfigurationViewModel, 
                ReportConfigurationViewModelParameter>(new ReportConfigurationViewModelParameter(CarLicensePlateNumber));
        }
    }
}
