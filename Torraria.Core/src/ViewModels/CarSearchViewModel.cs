/*
 * Drives the vehicle search tab. The user types or scans a licence plate, which is checked and
 * formatted as it is entered. A full check then leads to a report lookup that either navigates
 * onward or shows a not-found message. The tab also shows a shortened recent-history list from the
 * car list service, ending with a view-all item when more cars exist, and an account-creation
 * prompt for users who are not logged in but have a large history or purchased orders. Messenger
 * cache-update notifications rerun the history and login checks, or re-raise the localized labels.
 * Initialize loads both once, and ViewAppeared clears the plate after a successful lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.Orders;
using Torraria.Services.Caching;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Services.Enums;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Plugin.Media.Abstractions;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Settings;

namespace Torraria.Core.ViewModels
{
    public class CarSearchViewModel : TabbedViewModel
    {
        private readonly ICarListService _carListService;
        private readonly IUserDialogService _userDialogService;
        private readonly IPhotoService _photoService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly ILicensePlateScanService _licensePlateScanService;
        private readonly ICache _cache;
        private readonly IConnectivityService _connectivityService;
        private readonly ICarListFactoryService _carListFactoryService;
        private readonly ICarReportNavigationService _carReportService;
        private readonly ITorrariaAccountService _torrariaAccountService;
        private readonly IOrderService _orderService;
        private readonly IMvxMessenger _mvxMessenger;
        /// <summary>
        /// Guards Initialize so that history and the login prompt are loaded only on the first
        /// call.
        /// </summary>
        private bool _initialized;
        private string _licensePlateNumber;
        private string _inputErrorText;
        /// <summary>
        /// Holds the full history list most recently loaded. The displayed items are a truncated
        /// projection of its cars, while navigation and removal use the list itself.
        /// </summary>
        private CarList _historyList;
        /// <summary>
        /// Set after a report opens successfully, so the plate field is emptied when this view
        /// appears again rather than straight away.
        /// </summary>
        private bool _clearLicensePlateOnResume;
        private bool _requestUserLogin;
        /// <summary>
        /// Null means the history section has no data (offline with no valid cache), which differs
        /// from an empty list (nothing to show).
        /// </summary>
        private List<IListItem> _carReportSearchHistory;

        /// <summary>
        /// True shows the account-creation prompt. The setter raises a change only when the value
        /// actually differs.
        /// </summary>
        public bool RequestUserLogin
        {
            get => _requestUserLogin;
            set
            {
                if (_requestUserLogin == value)
                    return;

                _requestUserLogin = value;
                RaisePropertyChanged(() => RequestUserLogin);
            }
        }

        public string ProtectYourDataLabel => AppResources.ProtectYourData;

        public string CreateAnAccountLabel => AppResources.CreateAnAccount;

        public IMvxAsyncCommand CreateAnAccountCommand { get; }

        public override string Title => AppResources.Search;

        public CarSearchViewModel(
            ICarListService carListService,
            IUserDialogService userDialogService,
            IPhotoService photoService,
            ILicensePlateService licensePlateService,
            ILicensePlateScanService licensePlateScanService,
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            ICache cache,
            IConnectivityService connectivityService,
            ICarListFactoryService carListFactoryService,
            ICarReportNavigationService carReportService,
            ITorrariaAccountService torrariaAccountService,
            IOrderService orderService,
            IMvxMessenger mvxMessenger,
            IAnalyticsService analyticsService) : base(mvxLogProvider, mvxNavigationService, analyticsService)
        {
            _carListService = carListService;
            _userDialogService = userDialogService;
            _photoService = photoService;
            _licensePlateService = licensePlateService;
            _licensePlateScanService = licensePlateScanService;
            _cache = cache;
            _connectivityService = connectivityService;
            _carListFactoryService = carListFactoryService;
            _carReportService = carReportService;
            _torrariaAccountService = torrariaAccountService;
            _orderService = orderService;
            _mvxMessenger = mvxMessenger;

            SearchCarLicensePlateNumberCommand = new MvxAsyncCommand(SearchLicensePlate);
            CarReportSearchHistoryItemSelected =
                new MvxAsyncCommand<IListItem>(OnCarReportSearchHistoryItemSelected);
            ViewFullHistoryCommand = new MvxAsyncCommand(ViewFullHistory);
            CarItemEditCommand = new MvxAsyncCommand<IListItem>(CarItemEdit);
            TakePhotoCommand = new MvxAsyncCommand(TakePhoto);
            CreateAnAccountCommand = new MvxAsyncCommand(CreateAnAccount);

            // The token is passed to AddSubscriptionToken because MvvmCross drops a messenger
            // subscription once its token is no longer referenced.
            AddSubscriptionToken(
                _mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        /// <summary>
        /// Loads history before deciding on the login prompt. Later calls do nothing, and refreshes
        /// come only from cache-update messages.
        /// </summary>
        public override async Task Initialize()
        {
            if (!_initialized)
            {
                _initialized = true;
                await SetCarSearchHistory(false);
                await SetRequestUserLogin();
            }
        }

        public string RecentHistoryLabel => AppResources.RecentHistory;

        public string ViewFullHistoryLabel
        {
            get
            {
                // Appends the car count only when it is positive. For example, 12 cars give SeeAll
                // followed by " 12", while a null or empty list gives SeeAll alone.
                var carCount = _historyList?.Cars?.Count > 0
                    ? $" {_historyList?.Cars?.Count}"
                    : string.Empty;

                return AppResources.SeeAll + carCount;
            }
        }

        public string FindLicensePlateLabel => AppResources.FindLicensePlate;

        public string LicensePlateNumber
        {
            get => _licensePlateNumber;
            set
            {
                // The comparison is against the raw input, but the stored value is formatted and
                // uppercased, so the two may differ in text.
                if (string.Equals(_licensePlateNumber, value, StringComparison.Ordinal))
                    return;

                // A value is stored only if it passes the partial per-keystroke check. Otherwise
                // the old value stays and the error text explains why. PropertyChanged fires
                // either way, so a bound view re-reads whichever value is kept.
                if (DisplayLicensePlateValidity(_licensePlateService.IsPossibleValidLicensePlate(value)))
                {
                    // Formatting and uppercasing mean the stored plate can differ from the typed
                    // text, for example lowercase letters become uppercase.
                    _licensePlateNumber = _licensePlateService.FormatLicensePlate(value)?.ToUpper();
                }

                RaisePropertyChanged();
            }
        }

        public IMvxAsyncCommand SearchCarLicensePlateNumberCommand { get; }

        private async Task SearchLicensePlate()
        {
            // Uses IsValidLicensePlate here, not the IsPossibleValidLicensePlate check applied
            // while typing.
            if (!DisplayLicensePlateValidity(_licensePlateService.IsValidLicensePlate(LicensePlateNumber)))
            {
                return;
            }

            await LoadCarReport(LicensePlateNumber);
        }

        /// <summary>
        /// With no connection the service shows its alert and nothing else happens. A false result
        /// from navigation sets the not-found text. Any exception is swallowed, leaving the plate
        /// and error text unchanged.
        /// </summary>
        private async Task LoadCarReport(string licensePlateNumber)
        {
            if (await _connectivityService.AlertIfNoInternet())
            {
                return;
            }

            try
            {
                var vehicleFound = await _carReportService.NavigateToCarReport(licensePlateNumber, false);

                if (!vehicleFound)
                {
                    InputErrorText = AppResources.NotFound;
                    return;
                }
               
                // Clearing waits for ViewAppeared, when this tab is shown again after the report.
                _clearLicensePlateOnResume = true;
            }
            catch (Exception)
            {
                // do nothing
            }           
        }

        public string InputErrorText
        {
            get => _inputErrorText;
            set
            {
                if (string.Equals(_inputErrorText, value, StringComparison.Ordinal))
                    return;

                _inputErrorText = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Returns true only for Valid. It also sets InputErrorText to the translated reason, or
        /// clears it, so every caller updates the error display as a side effect.
        /// </summary>
        private bool DisplayLicensePlateValidity(LicensePlateValidity licensePlateValidity)
        {
            if (licensePlateValidity != LicensePlateValidity.Valid)
            {
                InputErrorText = licensePlateValidity.Translation();
                return false;
            }

            InputErrorText = string.Empty;
            return true;
        }

        private async Task SetCarSearchHistory(bool refresh)
        {
            // Offline with no valid cached history sets null, not an empty list, so no stale items
            // are shown.
            if (!_connectivityService.IsConnected && !_cache.IsValidCache(Config.SpotHistoryListCacheKey))
            {
                CarReportSearchHistory = null;
                return;
            }

            _historyList = await _carListService.GetHistoryCarList(refresh, false);

            if (_historyList == null)
            {
                CarReportSearchHistory = new List<IListItem>();
                return;
            }

            // Builds display items and keeps only the configured number. For example, with a limit
            // of 5 and 8 history cars, 5 car items remain. A null result from the factory stays
            // null and is caught by the check below.
            var carReportSearchHistory = (await _carListFactoryService.GenerateCarListItems(_historyList.Cars))?
                .Take(Config.RecentCarSearchHistoryAmountToShow)?
                .OfType<IListItem>()
                .ToList();

            if (carReportSearchHistory.IsNullOrEmpty())
            {
                CarReportSearchHistory = new List<IListItem>();
                return;
            }

            // Compares the full car count, not the item count, to decide whether a trailing
            // view-all item is needed. With a limit of 5, exactly 5 cars add no such item.
            if (_historyList.Cars.Count > Config.RecentCarSearchHistoryAmountToShow)
            {
                carReportSearchHistory.Add(new CarRecentHistoryViewHistoryListItem());
            }

            CarReportSearchHistory = carReportSearchHistory;
            // ViewFullHistoryLabel is computed from _historyList, so it must be raised by hand
            // after the list changes.
            await RaisePropertyChanged(() => ViewFullHistoryLabel);
        }

        public List<IListItem> CarReportSearchHistory
        {
            get => _carReportSearchHistory;
            set
            {
                // Equals on two lists compares references, so only a new list instance raises a
                // change. Code that edits the list must assign a fresh copy.
                if (Equals(CarReportSearchHistory, value))
                    return;

                _carReportSearchHistory = value;
                RaisePropertyChanged(() => CarReportSearchHistory);
            }
        }

        public IMvxAsyncCommand<IListItem> CarReportSearchHistoryItemSelected { get; }

        /// <summary>
        /// Dispatches on item type: a car item opens its report, and the view-all item opens the
        /// whole history list. Any other item type is ignored.
        /// </summary>
        private async Task OnCarReportSearchHistoryItemSelected(IListItem carReport)
        {
            if (carReport is ICarListItem carReportItem)
            {
                await _carReportService.NavigateToCarReport(carReportItem.LicensePlateNumber, false);
            }
            else if (carReport is ICarRecentHistoryViewHistoryListItem)
            {
                await NavigationService.Navigate<CarListViewModel, CarList>(_historyList);
            }
        }

        public IMvxAsyncCommand ViewFullHistoryCommand { get; }

        private async Task ViewFullHistory()
        {
            await NavigationService.Navigate<CarListViewModel, CarList>(_historyList);
        }

        public IMvxAsyncCommand TakePhotoCommand { get; }

        private async Task TakePhoto()
        {
            // Returns the selected button text. Cancel or dismissal gives null or empty, which
            // ends the flow.
            var option = await _userDialogService.ActionSheetAsync(AppResources.ScanPhoto, AppResources.Cancel,
                null, default, AppResources.TakeNewPhoto,
                AppResources.PickPhotoFromGallery);

            if (string.IsNullOrEmpty(option))
            {
                return;
            }

            MediaFile photo = null;

            // Choices are matched against the same localized strings used to build the sheet. Any
            // other text leaves photo null and the method ends.
            if (option == AppResources.TakeNewPhoto)
            {
                // Both sources request a small image at quality 50 before it is sent to the scan
                // service.
                photo = await _photoService.TakePhoto(PhotoSize.Small, 50);
            }

            if (option == AppResources.PickPhotoFromGallery)
            {
                photo = await _photoService.PickPhoto(PhotoSize.Small, 50);
            }

            if (photo != null)
            {
                var licensePlateNumber = string.Empty;

                try
                {
                    // The loading dialog is hidden in finally, so it closes even when scanning
                    // throws. An exception leaves the plate empty and falls through to the
                    // no-plate message.
                    _userDialogService.ShowLoading(AppResources.ScanningPhoto);
                    licensePlateNumber = await _licensePlateScanService.GetLicensePlateFromImage(photo.Path);
                }
                catch (Exception)
                {
                    //do nothing
                }
                finally
                {
                    _userDialogService.HideLoading();
                }

                if (!string.IsNullOrEmpty(licensePlateNumber))
                {
                    // Goes through the setter so the scanned text is checked and formatted like
                    // typed input before the full search runs.
                    LicensePlateNumber = licensePlateNumber;
                    await SearchLicensePlate();
                }
                else
                {
                    InputErrorText = AppResources.NoLicensePlateDetected;
                }
            }
        }

        private Task CreateAnAccount()
        {
            return NavigationService.Navigate<SigningViewModel>();
        }

        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            // History or my-car-list updates reload the shown history and the login prompt,
            // because the prompt depends on the history size.
            if (cacheUpdateMessage.CacheKey == Config.SpotHistoryListCacheKey ||
                cacheUpdateMessage.CacheKey == Config.MyCarListCacheKey)
            {
#pragma warning disable 4014
                Task.Run(async () => await SetCarSearchHistory(false));
                Task.Run(async () => await SetRequestUserLogin());
            }
            else if (cacheUpdateMessage.CacheKey == Config.OrdersCacheKey ||
                     cacheUpdateMessage.CacheKey == Config.TorrariaUserAccountCacheKey)
            {
                Task.Run(async () => await SetRequestUserLogin());
            }
            else if (cacheUpdateMessage.CacheKey == Config.CurrentLanguageCacheKey)
            {
                // Labels read AppResources on every get, so raising them again makes bound views
                // pick up the new language.
                Task.Run(async () =>
                {
                    await RaisePropertyChanged(() => RecentHistoryLabel);
                    await RaisePropertyChanged(() => FindLicensePlateLabel);
                    await RaisePropertyChanged(() => ViewFullHistoryLabel);
                    await RaisePropertyChanged(() => Title);
                });
            }
        }

        /// <summary>
        /// Login is checked first. If not logged in, more than 50 history cars (51 or more) or any
        /// purchased order turns the prompt on. Every other path, including an exception from any
        /// service call, ends with false.
        /// </summary>
        private async Task SetRequestUserLogin()
        {
            try
            {
                if (await _torrariaAccountService.IsLoggedIn())
                {
                    RequestUserLogin = false;
                    return;
                }

                var historyCarList = await _carListService.GetHistoryCarList(false, false);

                if (historyCarList?.Cars?.Count > 50)
                {
                    RequestUserLogin = true;
                    return;
                }

                var purchasedOrders = await _orderService.GetPurchasedOrders(false);

                if (purchasedOrders?.Any() == true)
                {
                    RequestUserLogin = true;
                    return;
                }
            }
            catch (Exception)
            {
                //do nothing
            }

            RequestUserLogin = false;
        }

        public IMvxAsyncCommand<IListItem> CarItemEditCommand { get; }

        /// <summary>
        /// A car item is removed only after the user confirms. The view-history item opens the full
        /// list instead.
        /// </summary>
        private async Task CarItemEdit(IListItem listItem)
        {
            if (listItem is ICarListItem carListItem)
            {
                var confirmConfig = new ConfirmConfig
                {
                    Title = AppResources.Delete,
                    Message = string.Format(AppResources.RemoveVehicleFromList, carListItem.LicensePlateNumber),
                    CancelText = AppResources.Cancel,
                    OkText = AppResources.Delete
                };

                var confirmed = await _userDialogService.ConfirmAsync(confirmConfig);

                if (confirmed)
                {
                    // Removes the item from the display at once by assigning a new list, which the
                    // reference-comparing setter needs, before the service call removes it from
                    // the stored history by the list's id.
                    CarReportSearchHistory =
                        CarReportSearchHistory.Where(x => x != listItem).ToList();

                    await _carListService.RemoveCarFromHistoryList(_historyList.Id, carListItem.Car);
                }
            }
            else if (listItem is ICarRecentHistoryViewHistoryListItem)
            {
                await NavigationService.Navigate<CarListViewModel, CarList>(_historyList);
            }
        }
        
        /// <summary>
        /// Runs on every appearance, but clears the plate only once after each successful lookup
        /// because the flag is reset.
        /// </summary>
        public override void ViewAppeared()
        {
            base.ViewAppeared();
            if (_clearLicensePlateOnResume)
            {
                _clearLicensePlateOnResume = false;
                LicensePlateNumber = string.Empty;
            }
        }
    }
}
