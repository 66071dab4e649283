/*
 * Drives a parking map screen. Map, GPS, cache and selection messages arrive through the
 * messenger, and commands come from the view. Both feed a shared state: the fetched spot list, the
 * selected spot, the camera target and a drawer sub-view-model. Parking status, the selected
 * vehicle and the payment mandate are not stored here. They are read from the parking service on
 * every access, so after any cache change the code must raise property changes to refresh
 * bindings. Most refresh work is skipped unless the view has appeared and its tab is selected.
 * Several handlers run on background tasks, and main-thread dispatch is used only for the spot
 * list and search predictions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.Parking;
using Torraria.Core.ViewModels.ListItemModels.ParkingListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.Parking;
using Torraria.Dto.Payments;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Messages;
using Torraria.Services.Messages.Parking;
using Torraria.Settings;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Torraria.Core.ViewModels.ListItemModels.ParkingListItemModels;
using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.EventTracking.Helpers;

namespace Torraria.Core.ViewModels
{
    public partial class ParkingViewModel : TabbedViewModel
    {
        private readonly IParkingService _parkingService;
        private readonly IDeviceLocationService _deviceLocationService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IUserDialogService _userDialogService;
        private readonly ITorrariaAccountService _torrariaAccountService;
        private readonly ILocationService _locationService;
        private readonly IMvxMainThreadAsyncDispatcher _mvxMainThreadAsyncDispatcher;

        public override string Title => AppResources.Parking;
        /// <summary>
        /// Evaluated on every read and never stored, so bindings only see a change when
        /// IsLocationProviderEnabled is raised explicitly, as VerifyLocationStatus,
        /// OnGpsUpdateMessage and GoToMyLocation do.
        /// </summary>
        public bool IsLocationProviderEnabled => _deviceLocationService.HasLocationProviderEnabled();
        /// <summary>
        /// Derived from SelectedParkingSpot. Setting the spot raises this property too, so the
        /// drawer visibility binding follows the selection.
        /// </summary>
        public bool IsDrawerViewHidden => SelectedParkingSpot == null;

        private bool _isLoggedIn;
        public bool IsLoggedIn
        {
            get => _isLoggedIn;
            private set
            {
                if (_isLoggedIn == value)
                    return;

                _isLoggedIn = value;
                RaisePropertyChanged(() => IsLoggedIn);
            }
        }

        /// <summary>
        /// Backed by the service cache through SelectedVehicleForParking. An empty or null plate
        /// string counts as no vehicle.
        /// </summary>
        public bool HasVehicleSelected => !string.IsNullOrEmpty(SelectedVehicleForParking);
        /// <summary>
        /// Queried from the service on each read. The CancelPaymentAccount/CreatePaymentAccount
        /// menu label and the mandate step of StartParking both depend on it.
        /// </summary>
        public bool HasCachedMandate => _parkingService.HasCachedParkingMandatePaymentStatus();

        private bool _hasGrantedLocationPermission;
        public bool HasGrantedLocationPermission
        {
            get => _hasGrantedLocationPermission;
            private set
            {
                if (_hasGrantedLocationPermission == value)
                    return;

                _hasGrantedLocationPermission = value;
                RaisePropertyChanged(() => HasGrantedLocationPermission);
            }
        }
        /// <summary>
        /// True only when a cached summary exists and its state is Parked. A null summary counts as
        /// not parked.
        /// </summary>
        public bool IsParking => CurrentParkingSummary?.ParkingState == ParkingState.Parked;
        /// <summary>
        /// Gate used by most refresh paths: the view must have appeared and the tab must be
        /// selected. If either is false, drawer updates, location checks, cache reactions and map
        /// fetches are skipped.
        /// </summary>
        private bool _parkingScreenVisible => _viewAppeared && TabIsSelected;

        private List<ParkingSpot> _parkingSpots;
        public List<ParkingSpot> ParkingSpots
        {
            get => _parkingSpots;
            set
            {
                if (_parkingSpots == value)
                    return;

                _parkingSpots = value;
                RaisePropertyChanged(() => ParkingSpots);
            }
        }

        private bool _viewAppeared;
        /// <summary>
        /// Accumulated, de-duplicated result of every spot fetch. ParkingSpots may be reassigned to
        /// a subset, such as the parked spot alone, while this cache keeps the wider set.
        /// </summary>
        private List<ParkingSpot> _fetchedParkingSpots;
        private ParkingSpot _selectedParkingSpot;

        public ParkingSpot SelectedParkingSpot
        {
            // While parked, the getter ignores the backing field and returns the summary's spot. A
            // value set during parking only becomes visible again once parking ends.
            get => IsParking ? CurrentParkingSummary.ParkingSpot : _selectedParkingSpot;
            set
            {
                if (_selectedParkingSpot == value)
                    return;

                _selectedParkingSpot = value;
                RaisePropertyChanged(() => IsDrawerViewHidden);
                RaisePropertyChanged(() => SelectedParkingSpot);
            }
        }

        private ParkingState _parkingState;

        public ParkingState ParkingState
        {
            get => _parkingState;
            set
            {
                if (_parkingState == value)
                    return;

                _parkingState = value;
                RaisePropertyChanged(() => ParkingState);
            }
        }

        /// <summary>
        /// Read from the service on every access rather than cached here, so IsParking,
        /// SelectedParkingSpot and the drawer texts always reflect the service's current summary.
        /// </summary>
        public ParkingSummary CurrentParkingSummary => _parkingService.TryGetParkingSummary();
        public string SelectedVehicleForParking => _parkingService.TryGetSelectedVehicleForParking();

        public IMvxAsyncCommand StartParkingCommand { get; }
        public IMvxAsyncCommand StopParkingCommand { get; }
        public IMvxAsyncCommand SelectVehicleCommand { get; }
        public IMvxAsyncCommand MenuButtonCommand { get; }
        public IMvxCommand<bool> StartOrStopListeningForGpsUpdatesCommand { get; }
        public IMvxAsyncCommand<ValueTuple<double, double>> MapCameraPositionChangedCommand { get; }
        public IMvxAsyncCommand SearchParkingSpotsCommand { get; }
        public IMvxAsyncCommand GoToMyLocationCommand { get; }
        public IMvxAsyncCommand GoToParkedParkingSpotCommand { get; }

        private ParkingCameraUpdate _cameraUpdate;
        public ParkingCameraUpdate CameraUpdate
        {
            get => _cameraUpdate;
            set
            {
                if (_cameraUpdate == value)
                    return;

                _cameraUpdate = value;
                RaisePropertyChanged(() => CameraUpdate);
            }
        }

        private (double Latitude, double Longitude) _mapCameraLastPosition;

        private ParkingDrawerViewModel _drawerViewModel;
        public ParkingDrawerViewModel DrawerViewModel
        {
            get => _drawerViewModel;
            set
            {
                if (_drawerViewModel == value)
                    return;

                _drawerViewModel = value;
                RaisePropertyChanged(() => DrawerViewModel);
            }
        }

        private List<string> _menuOptions;
        private string _menuMyReceiptsLabel => AppResources.MyParkingActivities;
        /// <summary>
        /// Chosen by HasCachedMandate at read time. SelectMenuButton compares the picked text
        /// against this value and against the two resource strings to decide between cancel and
        /// create.
        /// </summary>
        private string _menuCreateOrCancelPaymentAccountLabel => HasCachedMandate ? AppResources.CancelPaymentAccount : AppResources.CreatePaymentAccount;
        public string GrantLocationPermissionLabel => AppResources.GrantLocationPermission;

        public string FindParkingSpotsByAddressLabel => AppResources.Search;
        public string FindParkingSpotsByAddressPlaceholderText => AppResources.ParkingSearchAddressPlaceholder;

        private string _parkingSearchText;
        public string ParkingSearchText
        {
            get => _parkingSearchText;
            set
            {
                if (string.Equals(_parkingSearchText, value, StringComparison.Ordinal))
                    return;

                _parkingSearchText = value;
                RaisePropertyChanged(() => ParkingSearchText);

                // Every change of the search text, including clearing it to empty, restarts or
                // cancels the throttled prediction lookup.
                GetParkingSearchPredictions(value);
            }
        }

        private IList<IParkingSearchPredictionListItem> _parkingSearchPredictions;
        public IList<IParkingSearchPredictionListItem> ParkingSearchPredictions
        {
            get => _parkingSearchPredictions;
            private set
            {
                if (_parkingSearchPredictions == value)
                    return;

                _parkingSearchPredictions = value;
                // Raised by name because HasParkingSearchPredictions is computed from this list:
                // null or zero items gives false.
                RaisePropertyChanged("HasParkingSearchPredictions");
                RaisePropertyChanged(() => ParkingSearchPredictions);
            }
        }

        public IMvxAsyncCommand<IParkingSearchPredictionListItem> ParkingSearchPredictionSelectedCommand { get; }
        public bool HasParkingSearchPredictions => ParkingSearchPredictions?.Count > 0;

        /// <summary>
        /// Created lazily in UpdateDrawerTimer. While running, it ticks once a second so the
        /// drawer's parked time and total cost are recomputed.
        /// </summary>
        private System.Timers.Timer _drawerCurrentTimeParkedTimer;
        /// <summary>
        /// Filled by GetParkingPromotion on tab selection and passed on to the summary screen when
        /// parking starts. It stays null until that call returns.
        /// </summary>
        private ParkingPromotionGetResponse _parkingPromotion;

        private TimeSpan _toastDuration = TimeSpan.FromSeconds(2);
        /// <summary>
        /// Holds the token for the pending prediction delay. FetchSearchPredictions swaps in a
        /// fresh source on each keystroke and cancels the old one.
        /// </summary>
        private CancellationTokenSource _getParkingSearchPredictionsThrottleCts = new CancellationTokenSource();

        public ParkingViewModel(IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IParkingService parkingService,
            IDeviceLocationService deviceLocationService,
            ILicensePlateService licensePlateService,
            IMvxMessenger mvxMessenger,
            IUserDialogService userDialogService,
            ITorrariaAccountService torrariaAccountService,
            ILocationService locationService,
            IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher,
            IAnalyticsService analyticsService) : base(mvxLogProvider, mvxNavigationService, analyticsService)
        {
            _parkingService = parkingService;
            _deviceLocationService = deviceLocationService;
            _licensePlateService = licensePlateService;
            _mvxMessenger = mvxMessenger;
            _userDialogService = userDialogService;
            _torrariaAccountService = torrariaAccountService;
            _locationService = locationService;
            _mvxMainThreadAsyncDispatcher = mvxMainThreadAsyncDispatcher;

            // Each command wraps a private method. The drawer gets the start, stop and vehicle
            // commands, so taps in the drawer run the same logic as the main view.
            StartParkingCommand = new MvxAsyncCommand(StartParking);
            StopParkingCommand = new MvxAsyncCommand(StopParking);
            SelectVehicleCommand = new MvxAsyncCommand(SelectVehicle);
            MenuButtonCommand = new MvxAsyncCommand(SelectMenuButton);
            StartOrStopListeningForGpsUpdatesCommand = new MvxCommand<bool>(StartOrStopListeningForGpsUpdates);
            MapCameraPositionChangedCommand = new MvxAsyncCommand<(double Latitude, double Longitude)>(MapCameraPositionChanged);
            SearchParkingSpotsCommand = new MvxAsyncCommand(SearchParkingSpots);
            GoToMyLocationCommand = new MvxAsyncCommand(GoToMyLocation);
            ParkingSearchPredictionSelectedCommand = new MvxAsyncCommand<IParkingSearchPredictionListItem>(ParkingSearchPredictionSelected);
            GoToParkedParkingSpotCommand = new MvxAsyncCommand(GoToParkedParkingSpot);

            // The subscription tokens are kept through AddSubscriptionToken, which holds a
            // reference to each token for this view-model.
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
            AddSubscriptionToken(_mvxMessenger.Subscribe<GpsUpdateMessage>(OnGpsUpdateMessage));
            AddSubscriptionToken(_mvxMessenger.Subscribe<ParkingMapCameraPositionChangedMessage>(OnParkingMapCameraPositionChanged));
            AddSubscriptionToken(_mvxMessenger.Subscribe<ParkingMapParkingSpotSelectionUpdateMessage>(OnParkingMapParkingSpotSelectionUpdateMessage));
            AddSubscriptionToken(_mvxMessenger.Subscribe<ParkingMapClusterSelectionUpdateMessage>(OnParkingClusterSelectionUpdateMessage));
        }

        public override async Task Initialize()
        {
            // CameraUpdate is still null on this first call, so the camera always starts at the
            // configured default position and zoom. Later calls move it to a spot or the device
            // location.
            await SetCameraPosition();

            // The drawer is created after the camera is set. RefreshDrawerView creates its own
            // drawer only if this one is missing, and that fallback drawer gets no
            // StopParkingCommand.
            DrawerViewModel = new ParkingDrawerViewModel(_userDialogService, AnalyticsService)
            {
                StartParkingCommand = StartParkingCommand,
                StopParkingCommand = StopParkingCommand,
                SelectVehicleCommand = SelectVehicleCommand
            };
        }

        public override void ViewAppeared()
        {
            // Must be set before RefreshDrawerView and UpdateDrawerTimer, which both check
            // _parkingScreenVisible and would do nothing otherwise.
            _viewAppeared = true;
            RefreshDrawerView();
            UpdateDrawerTimer();
            // Parking shows over the tabs, not as one: appearing selects it, so its spots load.
            TabSelected();
        }

        public override void ViewDisappeared()
        {
            _viewAppeared = false;
            // With _viewAppeared now false, UpdateDrawerTimer stops a running timer instead of
            // starting it.
            UpdateDrawerTimer();
            TabUnSelected();
        }

        public override async Task OnTabSelected()
        {
            // The view state is refreshed before the promotion alert is fetched, so the map and
            // drawer are current by the time any alert dialog appears.
            await UpdateViewState();
            await GetParkingPromotion();
        }

        /// <summary>
        /// Order matters. Permission and provider state decide where SetCameraPosition aims, and
        /// the spot list must be loaded before the drawer reads the selected spot. The final raises
        /// push the service-backed values to bindings.
        /// </summary>
        private async Task UpdateViewState()
        {
            await VerifyLocationStatus();

            await SetCameraPosition();

            await LoadParkingSpots();
            RefreshDrawerView();

            UpdateDrawerTimer();

            await RaisePropertyChanged(() => SelectedParkingSpot);
            await RaisePropertyChanged(() => IsDrawerViewHidden);
            await RaisePropertyChanged(() => SelectedVehicleForParking);
        }

        /// <summary>
        /// Does not clear any state. It only lets UpdateDrawerTimer stop the timer once
        /// _parkingScreenVisible is false.
        /// </summary>
        public override Task OnTabUnSelected()
        {
            UpdateDrawerTimer();
            return Task.FromResult(true);
        }

        /// <summary>
        /// On the first run it asks for permission and, if it is granted, turns on a disabled
        /// location provider. On later runs it only requests permission again. Failures are
        /// swallowed, and the finally block still syncs listening and bindings.
        /// </summary>
        private async Task VerifyLocationStatus()
        {
            if (!_parkingScreenVisible)
            {
                return;
            }

            try
            {
                if (!_deviceLocationService.HasAskedLocationPermission())
                {
                    await _deviceLocationService.RequestLocationPermission();

                    if (await _deviceLocationService.HasGrantedLocationPermission() && !IsLocationProviderEnabled)
                    {
                        await _deviceLocationService.EnableLocationProvider();
                    }
                }
                else
                {
                    await _deviceLocationService.RequestLocationPermission();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Read again after the requests, because the user may have just granted or denied
                // permission in the system dialog.
                bool hasGrantedLocationPermission = await _deviceLocationService.HasGrantedLocationPermission();

                // Listening starts only when permission is granted and no listener is active, so
                // repeated calls do not start a second listener.
                if (!_deviceLocationService.IsListening & hasGrantedLocationPermission)
                {
                    _deviceLocationService.StartListeningForLocationUpdates();
                }

                HasGrantedLocationPermission = hasGrantedLocationPermission;
                await RaisePropertyChanged(() => IsLocationProviderEnabled);
            }
        }

        /// <summary>
        /// Pushes the current selection and parking summary into the drawer. It runs on each timer
        /// tick while parked, so it recomputes the formatted time and cost every time.
        /// </summary>
        private void RefreshDrawerView()
        {   
            if (!_parkingScreenVisible)
            {
                return;
            }

            // This fallback drawer is only created if Initialize has not created one. Otherwise
            // the drawer property is raised again so bindings re-read it.
            if (DrawerViewModel == null)
            {
                DrawerViewModel = new ParkingDrawerViewModel(_userDialogService, AnalyticsService)
                {
                    StartParkingCommand = StartParkingCommand,
                    SelectVehicleCommand = SelectVehicleCommand
                };
            }
            else
            {
                RaisePropertyChanged(() => DrawerViewModel);
            }

            // No selection gives a zero rate. The drawer then shows a zero hourly price instead of
            // failing on a null spot.
            var price = SelectedParkingSpot == null ? Decimal.Zero : SelectedParkingSpot.DisplayPrice;
            // The parked summary's address wins when it is non-empty. Otherwise the selected
            // spot's address is used, and it may be null when nothing is selected.
            var displayAddress = string.IsNullOrEmpty(CurrentParkingSummary?.Location) ? SelectedParkingSpot?.Location : CurrentParkingSummary?.Location;

            DrawerViewModel.VehicleSelectionLabel = GetSelectedVehicleText();
            DrawerViewModel.AddressSelectionLabel = displayAddress.AsFormattedAddressWithSellingPointId();
            DrawerViewModel.PriceRate = price.AsFormattedPriceRatePerHour();
            DrawerViewModel.CurrentTimeParked = CurrentParkingSummary?.StartTime.AsFormattedTime();
            DrawerViewModel.TotalCost = GetTotalParkingCost();
            DrawerViewModel.Schedule = SelectedParkingSpot?.Area?.Schedule;
            DrawerViewModel.AdditionalScheduleInfo = SelectedParkingSpot?.Area?.AdditionalScheduleInformation;
            // Despite the name, this passes IsDrawerViewHidden, so DisplayDrawerView is true when
            // no spot is selected.
            DrawerViewModel.DisplayDrawerView = IsDrawerViewHidden;
            DrawerViewModel.DisplayDrawerParkedState = IsParking;
        }

        /// <summary>
        /// Keeps a one-second refresh running only while the screen is visible and parking is
        /// active. Calls are idempotent: a running timer is left alone, and a stopped one is only
        /// started when both conditions hold.
        /// </summary>
        private void UpdateDrawerTimer()
        {
            if (_drawerCurrentTimeParkedTimer == null)
            {
                _drawerCurrentTimeParkedTimer = new System.Timers.Timer();
            }

            if (!_parkingScreenVisible || !IsParking)
            {
                if (_drawerCurrentTimeParkedTimer.Enabled)
                {
                    _drawerCurrentTimeParkedTimer.Stop();
                    _drawerCurrentTimeParkedTimer.Enabled = false;
                }

                return;
            }

            if (_drawerCurrentTimeParkedTimer.Enabled)
            {
                return;
            }

            _drawerCurrentTimeParkedTimer.Interval = 1000;
            _drawerCurrentTimeParkedTimer.Enabled = true;
            // System.Timers.Timer without a synchronizing object raises Elapsed on a thread-pool
            // thread, so RefreshDrawerView runs off the main thread here.
            _drawerCurrentTimeParkedTimer.Elapsed += (source, e) =>
            {
                RefreshDrawerView();
            };

            _drawerCurrentTimeParkedTimer.Start();
        }

        /// <summary>
        /// Cost is elapsed hours times the parked spot's display price. Example: 5400 seconds
        /// parked is 1.5 hours, and at a price of 2.00 that gives 3.00, formatted as currency. When
        /// not parked the drawer shows an empty string.
        /// </summary>
        private string GetTotalParkingCost()
        {
            if (!IsParking)
            {
                return string.Empty;
            }

            var totalTime = TimeSpan.FromSeconds(CurrentParkingSummary.CurrentTotalTimeParked);

            decimal hours = Convert.ToDecimal(totalTime.TotalHours);
            decimal totalCost = (hours * CurrentParkingSummary.ParkingSpot.DisplayPrice);

            return totalCost.AsFormattedCurrency();
        }

        /// <summary>
        /// Dispatches on the cache key of each update. Updates that arrive while the screen is
        /// hidden are dropped, and UpdateViewState catches up when the tab is selected again.
        /// </summary>
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            if (!_parkingScreenVisible)
            {
                return;
            }

            if (cacheUpdateMessage.CacheKey == Config.CurrentLanguageCacheKey)
            {
                Task.Run(async () =>
                {
                    // ordering matters
                    await UpdateTextLanguage();
                    SetSelectedParkingSpot(null);
                    ClearParkingSpots();
                });
            }
            else if (cacheUpdateMessage.CacheKey == Config.ParkingSummaryCacheKey)
            {
                Task.Run(async () =>
                {
                    // The spot list is reloaded first, so that while parked it shrinks to the
                    // parked spot before the camera and timer react to the new summary.
                    await LoadParkingSpots();
                    await SetCameraPosition();
                    UpdateDrawerTimer();

                    await RaisePropertyChanged(() => SelectedParkingSpot);
                    await RaisePropertyChanged(() => IsParking);
                });

                // Runs synchronously, straight away, while the background task above may still be
                // loading spots. The drawer's later refreshes come from the timer or the next view
                // update.
                RefreshDrawerView();
            }
            else if (cacheUpdateMessage.CacheKey == Config.ParkingMandatePaymentStatusCacheKey)
            {
                Task.Run(async () =>
                {
                    await RaisePropertyChanged(() => HasCachedMandate);
                });
            }
            else if (cacheUpdateMessage.CacheKey == Config.TorrariaUserAccountCacheKey)
            {
                Task.Run(async () =>
                {
                    IsLoggedIn = await _torrariaAccountService.IsLoggedIn();
                    await _parkingService.GetOrFetchHasUluAccount(refresh: true);
                });
            }
            else if (cacheUpdateMessage.CacheKey == Config.TorrariaUserTokenCacheKey)
            {
                Task.Run(async () =>
                {
                    // After a token change the login state is re-read. On logout the cached
                    // vehicle is removed, so a signed-out user has no vehicle preselected.
                    IsLoggedIn = await _torrariaAccountService.IsLoggedIn();
                    if (!IsLoggedIn)
                    {
                        _parkingService.RemoveSelectedVehicleForParkingCache();
                        await RaisePropertyChanged(() => SelectedVehicleForParking);
                        RefreshDrawerView();
                    }
                });
            }
            else if (cacheUpdateMessage.CacheKey == Config.ParkingVehicleForParkingCacheKey)
            {
                Task.Run(async () =>
                {
                    await RaisePropertyChanged(() => SelectedVehicleForParking);
                    await RaisePropertyChanged(() => HasVehicleSelected);

                    // The drawer and camera are only updated when a vehicle is now present. When
                    // the cache is cleared only the two properties are raised.
                    if (HasVehicleSelected)
                    {
                        RefreshDrawerView();
                        await SetCameraPosition();
                    }
                });
            }
        }

        /// <summary>
        /// Re-raises the localized labels so bindings fetch their text again from the resource
        /// class in the new language. The drawer updates its own labels.
        /// </summary>
        private async Task UpdateTextLanguage()
        {
            await RaisePropertyChanged(() => Title);
            await RaisePropertyChanged(() => GrantLocationPermissionLabel);
            await DrawerViewModel?.UpdateTextLanguage();
        }

        /// <summary>
        /// The toast is shown whether or not the parking screen is visible, because this handler
        /// has no visibility check.
        /// </summary>
        private void OnGpsUpdateMessage(GpsUpdateMessage gpsUpdateMessage)
        {
            if (gpsUpdateMessage.HasProviderEnabled)
            {
                OpenToast(AppResources.LocationEnabled);
            }
            else if (!gpsUpdateMessage.HasProviderEnabled)
            {
                OpenToast(AppResources.LocationDisabled);
            }

            Task.Run(async () =>
            {
                await RaisePropertyChanged(() => IsLocationProviderEnabled);
            });
        }

        /// <summary>
        /// Chooses the source for the visible list. While parked only the parked spot is shown.
        /// With no list yet or an empty cache it fetches. Otherwise it reuses the cached spots
        /// without a network call.
        /// </summary>
        private async Task LoadParkingSpots()
        {
            if (IsParking)
            {
                ParkingSpots = new List<ParkingSpot> { CurrentParkingSummary?.ParkingSpot };
            }
            else if (ParkingSpots == null || _fetchedParkingSpots.IsNullOrEmpty())
            {
                ParkingSpots = await GetParkingSpots();
            }
            else
            {
                ParkingSpots = _fetchedParkingSpots;
            }
        }

        /// <summary>
        /// Without a location it fetches near the device when the provider is on, or near the
        /// configured default point when it is off. With a location it fetches around that point.
        /// Results are merged with the earlier cache.
        /// </summary>
        private async Task<List<ParkingSpot>> GetParkingSpots(Location location = null)
        {
            if (IsParking)
            {
                // While parked no fetch happens and the cache is left alone, so panning the map
                // cannot replace the single parked spot.
                return ParkingSpots;
            }

            // Existing cached spots go first, so in the de-duplication below an already known spot
            // wins over a newly fetched one with the same coordinates.
            var parkingSpots = new List<ParkingSpot>(_fetchedParkingSpots ?? new List<ParkingSpot>());

            if (location != null)
            {
                var newParkingSpots = await _parkingService.GetParkingSpots(location.Latitude, location.Longitude);
                parkingSpots.AddRange(newParkingSpots);
            }

            if (IsLocationProviderEnabled && location == null)
            {
                var deviceLocationParkingSpots = await _parkingService.GetDeviceLocationParkingSpots();
                parkingSpots.AddRange(deviceLocationParkingSpots);
            }
            else if (!IsLocationProviderEnabled && location == null)
            {
                var defaultParkingSpots = await _parkingService.GetParkingSpots(Config.ParkingDefaultLocationLatitude,
                    Config.ParkingDefaultLocationLongitude);
                parkingSpots.AddRange(defaultParkingSpots);
            }

            // filter unique based on lat long
            _fetchedParkingSpots = parkingSpots.GroupBy(ps => (ps.Latitude, ps.Longitude))
                .Select(ps => ps.First())
                .ToList();

            return _fetchedParkingSpots;
        }

        /// <summary>
        /// Both the cache and the visible list are reset, so the next LoadParkingSpots fetches
        /// fresh data instead of reusing spots priced in an earlier state.
        /// </summary>
        private void ClearParkingSpots()
        {
            _fetchedParkingSpots = new List<ParkingSpot>();
            ParkingSpots = new List<ParkingSpot>();
        }

        /// <summary>
        /// Shows the spots fetched around a new camera position on the map, on the main thread.
        /// </summary>
        private Task UpdateMapParkingSpots(List<ParkingSpot> parkingSpots)
        {
            return InvokeOnMainThreadAsync(() =>
            {
                ParkingSpots = parkingSpots;
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Returns at once. The fetch runs in a detached task, and its result is handed on through
        /// a second detached task that posts to the main thread. Errors in either task are not
        /// observed here.
        /// </summary>
        private async Task MapCameraPositionChanged((double Latitude, double Longitude) newCameraPosition)
        {
            if (!_parkingScreenVisible)
            {
                return;
            }
            
            var location = new Location
            {
                Latitude = newCameraPosition.Latitude,
                Longitude = newCameraPosition.Longitude
            };

            Task.Run(async () =>
            {
                var newParkingSpots = await GetParkingSpots(location);

                Task.Run(async () =>
                {
                    await UpdateMapParkingSpots(newParkingSpots);
                });
            });
        }

        /// <summary>
        /// Matches a spot whose string coordinates equal the location's coordinates formatted with
        /// the invariant culture. If more than one spot matches, SingleOrDefault throws, the error
        /// is swallowed and the previous selection stays. The drawer is refreshed in every case.
        /// </summary>
        private void SetSelectedParkingSpot(Location location)
        {
            try
            {
                // With a null location both right-hand sides are null, so only a spot with null
                // coordinates would match. Otherwise the selection is cleared.
                SelectedParkingSpot = ParkingSpots?.SingleOrDefault(ps =>
                    ps.Latitude == location?.Latitude.ToString(CultureInfo.InvariantCulture) &&
                    ps.Longitude == location?.Longitude.ToString(CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
            }
            finally
            {
                RefreshDrawerView();
            }
        }

        private async Task DeselectSelectedParkingSpot()
        {
            SetSelectedParkingSpot(null);
            await RaisePropertyChanged(() => IsDrawerViewHidden);
        }

        /// <summary>
        /// Runs a chain of gates in order: parked check, vehicle, login, payment mandate, price
        /// freshness. It then creates the summary and opens the summary screen. Each gate that
        /// cannot be passed tracks a failed event and stops. Any exception only hides the loading
        /// dialog.
        /// </summary>
        private async Task StartParking()
        {
            try
            {
                AnalyticsService.TrackEvent(new ParkingDrawerStartParkingEvent(StartParkingEventType.click));
                _userDialogService.ShowLoading(AppResources.Loading);

                if (IsParking)
                {
                    _userDialogService.HideLoading();
                    // Tapping start while already parked offers to stop instead. The failed event
                    // is tracked whether or not the user confirms the stop.
                    await RequestStopParking();
                    AnalyticsService.TrackEvent(new ParkingDrawerStartParkingEvent(StartParkingEventType.failed, CreateParkingResultStatus.ParkingVehicleIsParked.ToString()));
                    return;
                }

                if (!HasVehicleSelected)
                {
                    _userDialogService.HideLoading();
                    // The vehicle prompt may open the selection flow. HasVehicleSelected is read
                    // from the service again afterwards, so a vehicle picked in that flow lets the
                    // start continue.
                    await RequestVehicleForParking();
                    if (!HasVehicleSelected)
                    {
                        AnalyticsService.TrackEvent(new ParkingDrawerStartParkingEvent(StartParkingEventType.failed, CreateParkingResultStatus.ParkingNoCarSelected.ToString()));
                        return;
                    }
                }

                var isLoggedIn = await _torrariaAccountService.IsLoggedIn();
                if (!isLoggedIn)
                {
                    _userDialogService.HideLoading();
                    await RequestSignUp();
                    // This reads the IsLoggedIn property, which OpenSigningView updates after the
                    // sign-in screen closes. Cancelling the prompt leaves it at its earlier value.
                    if (!IsLoggedIn)
                    {
                        AnalyticsService.TrackEvent(new ParkingDrawerStartParkingEvent(StartParkingEventType.failed, CreateParkingResultStatus.ParkingNotLoggedIn.ToString()));
                        return;
                    }
                    _userDialogService.ShowLoading(AppResources.Loading);
                }

                if (!HasCachedMandate)
                {
                    // The cached mandate flag may be stale, so the status is fetched again with
                    // refresh before the setup dialog is offered. HasCachedMandate is then checked
                    // again to see whether a mandate now exists.
                    var refreshedFetchedHasMandate = await _parkingService.GetOrFetchParkingMandatePaymentStatus(refresh: true);
                    if (!refreshedFetchedHasMandate)
                    {
                        await Task.Delay(500);
                        _userDialogService.HideLoading();
                        await CreatePaymentMandate();
                    }

                    if (!HasCachedMandate)
                    {
                        AnalyticsService.TrackEvent(new ParkingDrawerStartParkingEvent(StartParkingEventType.failed, CreateParkingResultStatus.ParkingNoMandate.ToString()));
                        return;
                    }
                }
                else
                {
                    await Task.Delay(1000);
                }

                // Re-fetches the selected spot before the summary is created. If its price
                // changed, the selection is replaced, so the summary uses the current spot.
                await OutOfDateParkingSpotCheck();

                _parkingService.CreateAndCacheParkingSummary(SelectedVehicleForParking, SelectedParkingSpot);

                _userDialogService.HideLoading();

                await ViewParkingSummary();
                AnalyticsService.TrackEvent(new ParkingDrawerStartParkingEvent(StartParkingEventType.succeeded));
            }
            catch (Exception)
            {
                _userDialogService.HideLoading();
            }
        }

        /// <summary>
        /// Maps each stop result to a follow-up. A pending mandate opens the mandate dialog.
        /// Success or nothing to stop clears the selection and shows the last receipt. Anything
        /// else alerts. Exceptions propagate to the caller, and the finally block still hides the
        /// loading dialog.
        /// </summary>
        private async Task StopParking()
        {
            try
            {
                _userDialogService.ShowLoading(AppResources.StoppingParking);

                StopParkingResultStatus stopParkingResult = await _parkingService.StopCurrentParking();

                if (stopParkingResult == StopParkingResultStatus.MandatePaymentPending)
                {
                    _userDialogService.HideLoading();

                    var result = await NavigationService.Navigate<ParkingSetupMandateDialogViewModel, ParkingSetupMandateDialogViewModelParameter, ParkingSetupMandateDialogViewModelResult>(null);
                    // On a cancelled or failed payment the stop confirmation is asked again.
                    // Confirming calls StopParking once more, which can lead back to this dialog.
                    if (result.PaymentStatus == PaymentStatus.Cancelled || result.PaymentStatus == PaymentStatus.Failed)
                    {
                        // payment status was cancelled or failed... user still wants 
                        // to end parking
                        await RequestStopParking();
                    }
                }
                else if (stopParkingResult == StopParkingResultStatus.Succeeded || stopParkingResult == StopParkingResultStatus.NothingToStopFound)
                {
                    // The selection is cleared before the receipt is shown, so the map no longer
                    // shows the finished spot as selected when the user returns.
                    await DeselectSelectedParkingSpot();

                    var parkingReceipt = await _parkingService.GetLastParkingReceipt();
                    await NavigationService.Navigate<ParkingReceiptViewModel, ParkingReceipt>(parkingReceipt);

                    OpenToast(AppResources.ParkingStopped);
                }
                else
                {
                    await _userDialogService.AlertAsync(AppResources.FailedToStopParking);
                }
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        private async Task ViewParkingSummary()
        {
            var parkingSummaryViewModelParameters = new ParkingSummaryViewModelParameters(_parkingPromotion);
            await NavigationService.Navigate<ParkingSummaryViewModel, ParkingSummaryViewModelParameters, ParkingSummaryViewModelResult>(parkingSummaryViewModelParameters);
        }

        /// <summary>
        /// Does nothing while parked, so the vehicle cannot change mid-session. With no vehicle
        /// options the user goes through a car report lookup, and that report's plate is cached
        /// directly. Otherwise the vehicle selection screen is opened.
        /// </summary>
        private async Task SelectVehicle()
        {
            if (IsParking)
            {
                return;
            }

            _userDialogService.ShowLoading(AppResources.Loading);

            var parkingVehicles = await _parkingService.GetParkingVehicleOptions();

            _userDialogService.HideLoading();

            if (!parkingVehicles.Any())
            {
                // no vehicles returned, request car report ownership
                var carReport = await NavigationService.Navigate<GetCarReportViewModel, string, CarReport>(null);
                if (carReport == null)
                {
                    return;
                }

                _parkingService.SetSelectedVehicleForParkingCache(carReport.Car.LicensePlateNumber);

                return;
            }

            await NavigationService.Navigate<ParkingVehicleSelectionViewModel>();
        }

        /// <summary>
        /// Refuses while parked. Otherwise it asks for confirmation and calls the service. Only a
        /// successful cancel shows a message: a false result or an exception ends silently after
        /// the loading dialog is hidden.
        /// </summary>
        public async Task CancelPaymentMandate()
        {
            if (IsParking)
            {
                await _userDialogService.AlertAsync(AppResources.ParkingStopParkingToCancelMandate);
                return;
            }

            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.DecideToCancelPaymentAccount,
                OkText = AppResources.Okay,
                CancelText = AppResources.Cancel
            };

            if (!await _userDialogService.ConfirmAsync(confirmConfig))
            {
                return;
            }

            try
            {
                _userDialogService.ShowLoading(AppResources.Loading);

                var cancelMandateResult = await _parkingService.CancelPaymentMandate();
                if (cancelMandateResult)
                {
                    await _userDialogService.AlertAsync(AppResources.SuccessfullyCancelledPaymentAccount);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        /// <summary>
        /// Its result is discarded. Callers such as StartParking check HasCachedMandate afterwards
        /// to learn whether a mandate now exists.
        /// </summary>
        public async Task CreatePaymentMandate()
        {
            try
            {
                await NavigationService.Navigate<ParkingSetupMandateDialogViewModel, ParkingSetupMandateDialogViewModelParameter, ParkingSetupMandateDialogViewModelResult>(null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns an empty string when no vehicle is selected, so the drawer label stays blank
        /// instead of showing a formatted empty plate.
        /// </summary>
        private string GetSelectedVehicleText()
        {
            if (string.IsNullOrEmpty(SelectedVehicleForParking))
            {
                return string.Empty;
            }

            return _licensePlateService.FormatLicensePlate(SelectedVehicleForParking);
        }

        /// <summary>
        /// Priority order: the configured start point when no camera target exists yet, then the
        /// selected spot, then the device location when the provider is on, and finally the
        /// configured default point.
        /// </summary>
        private async Task SetCameraPosition(bool animate = false)
        {
            if (CameraUpdate == null)
            {
                CameraUpdate = new ParkingCameraUpdate(Config.ParkingNetherlandsLatitude,
                    Config.ParkingNetherlandsLongitude,
                    Config.ParkingDefaultZoomLevel, 
                    animate);
            }
            else if (SelectedParkingSpot != null)
            {
                // The TryParse results are ignored. A coordinate that fails to parse leaves 0 as
                // its value.
                double.TryParse(SelectedParkingSpot?.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var lat);
                double.TryParse(SelectedParkingSpot?.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var lon);

                CameraUpdate = new ParkingCameraUpdate(lat, lon, Config.ParkingMediumZoomLevel, animate);
            }
            else if (IsLocationProviderEnabled)
            {
                await SetCameraPositionToMyLocation(animate);
            }
            else
            {
                CameraUpdate = new ParkingCameraUpdate(Config.ParkingDefaultLocationLatitude,
                    Config.ParkingDefaultLocationLongitude,
                    Config.ParkingMediumZoomLevel, 
                    animate);
            }
        }

        private void SetCameraPosition(double latitude, double longitude, bool animate = false)
        {
            CameraUpdate = new ParkingCameraUpdate(latitude, longitude, Config.ParkingMediumZoomLevel, animate);
        }

        /// <summary>
        /// Does nothing when the provider is off. When the device cannot report a location, the
        /// camera falls back to the configured default point at medium zoom.
        /// </summary>
        private async Task SetCameraPositionToMyLocation(bool animate = false)
        {
            if (!IsLocationProviderEnabled)
            {
                return;
            }

            var deviceLocation = await _deviceLocationService.GetDeviceLocation();
            if (deviceLocation == null)
            {
                CameraUpdate = new ParkingCameraUpdate(Config.ParkingDefaultLocationLatitude,
                    Config.ParkingDefaultLocationLongitude,
                    Config.ParkingMediumZoomLevel, 
                    animate);
            }
            else
            {
                CameraUpdate = new ParkingCameraUpdate(deviceLocation.Latitude,
                    deviceLocation.Longitude,
                    Config.ParkingMediumZoomLevel, 
                    animate);
            }
        }

        /// <summary>
        /// Rebuilds the menu on every tap. Signed-out users see only CreateAccount. Signed-in users
        /// see the create-or-cancel payment entry, plus receipts when the history count is above
        /// zero. The chosen text is then matched back to an action.
        /// </summary>
        public async Task SelectMenuButton()
        {
            IsLoggedIn = await _torrariaAccountService.IsLoggedIn();
            _menuOptions = new List<string> { AppResources.CreateAccount };

            if (IsLoggedIn)
            {
                _menuOptions.Remove(AppResources.CreateAccount);
                _menuOptions.Add(_menuCreateOrCancelPaymentAccountLabel);
                var receipts = await _parkingService.GetParkingHistoryCount();
                if (receipts > 0)
                {
                    _menuOptions.Add(_menuMyReceiptsLabel);
                }
            }

            var option = await _userDialogService.ActionSheetAsync(AppResources.Parking, AppResources.Cancel, null, null, _menuOptions.ToArray());
            if (string.IsNullOrEmpty(option))
            {
                return;
            }

            if (option == _menuMyReceiptsLabel)
            {
                await NavigationService.Navigate<ParkingHistoryViewModel>();
                return;
            }

            // The payment label is matched first, then narrowed to cancel or create by comparing
            // against each resource string.
            if (option == _menuCreateOrCancelPaymentAccountLabel)
            {
                if (option == AppResources.CancelPaymentAccount)
                {
                    await CancelPaymentMandate();
                    return;
                }

                if (option == AppResources.CreatePaymentAccount)
                {
                    await CreatePaymentMandate();
                    return;
                }
            }

            if (option == AppResources.CreateAccount)
            {
                await OpenSigningView();
                return;
            }
        }

        private async Task RequestSignUp()
        {
            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.CreateAccount,
                Message = AppResources.ParkingRegistrationInformation,
                OkText = AppResources.CreateAccount,
                CancelText = AppResources.Cancel
            };

            if (!await _userDialogService.ConfirmAsync(confirmConfig))
            {
                return;
            }

            await OpenSigningView();
        }

        /// <summary>
        /// Returns true only when the user confirmed and StopParking ran to the end. A declined
        /// dialog returns false without any service call.
        /// </summary>
        private async Task<bool> RequestStopParking()
        {
            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.StopParkingQuestion,
                OkText = AppResources.Okay,
                CancelText = AppResources.Cancel
            };

            if (!await _userDialogService.ConfirmAsync(confirmConfig))
            {
                return false;
            }

            await StopParking();

            return true;
        }

        /// <summary>
        /// The login state is re-read after the sign-in screen returns, whatever result it gave.
        /// StartParking checks this refreshed value.
        /// </summary>
        private async Task OpenSigningView()
        {
            await NavigationService.Navigate<SigningViewModel, SigningViewModelParameter, SigningViewModelResult>(new SigningViewModelParameter());
            IsLoggedIn = await _torrariaAccountService.IsLoggedIn();
        }

        private async Task RequestVehicleForParking()
        {
            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.NoVehicleSelected,
                Message = AppResources.ParkingNoVehicleSelectedForParking,
                OkText = AppResources.SelectVehicle,
                CancelText = AppResources.Cancel
            };

            if (!await _userDialogService.ConfirmAsync(confirmConfig))
            {
                return;
            }

            await SelectVehicle();
        }

        private void OpenToast(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            _userDialogService.Toast(text, _toastDuration);
        }

        /// <summary>
        /// The flag means the app was backgrounded. True stops location updates, and false resumes
        /// them.
        /// </summary>
        private void StartOrStopListeningForGpsUpdates(bool isAppBackgrounded)
        {
            if (isAppBackgrounded)
            {
                _deviceLocationService.StopListeningForLocationUpdates();
            }
            else
            {
                _deviceLocationService.StartListeningForLocationUpdates();
            }
        }

        /// <summary>
        /// Without permission it only asks for it and returns, so the camera moves on the next tap.
        /// A disabled provider is switched on first, then the camera is animated to the device.
        /// </summary>
        private async Task GoToMyLocation()
        {
            if (!await _deviceLocationService.HasGrantedLocationPermission())
            {
                await _deviceLocationService.GrantLocationPermission();
                return;
            }

            if (!_deviceLocationService.HasLocationProviderEnabled())
            {
                await _deviceLocationService.EnableLocationProvider();
            }

            await RaisePropertyChanged(() => IsLocationProviderEnabled);
            await SetCameraPositionToMyLocation(animate: true);
        }


        private async Task GoToParkedParkingSpot()
        {
            var parkingSpot = SelectedParkingSpot;
            if (double.TryParse(parkingSpot.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out double lat) &&
                double.TryParse(parkingSpot.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out double lon))
            {
                SetCameraPosition(lat, lon, animate: true);
            }
        }

        /// <summary>
        /// Only user gestures at or above the minimum search zoom trigger a fetch. Programmatic
        /// moves such as SetCameraPosition, and zoomed-out views, leave the spot list as it is.
        /// </summary>
        private void OnParkingMapCameraPositionChanged(ParkingMapCameraPositionChangedMessage obj)
        {
            if (!obj.UserInitiated)
            {
                return;
            }

            if (obj.ZoomLevel < Config.ParkingMinimumSearchingZoomLevel)
            {
                return;
            }

            Task.Run(async () => { await MapCameraPositionChanged((obj.Location.Latitude, obj.Location.Longitude)); });
        }

        private void OnParkingMapParkingSpotSelectionUpdateMessage(ParkingMapParkingSpotSelectionUpdateMessage obj)
        {
            SetSelectedParkingSpot(obj.Location);
        }

        /// <summary>
        /// Tapping a cluster clears any single-spot selection, which hides the drawer.
        /// </summary>
        private void OnParkingClusterSelectionUpdateMessage(ParkingMapClusterSelectionUpdateMessage obj)
        {
            Task.Run(async () => { await DeselectSelectedParkingSpot(); });
        }

        /// <summary>
        /// Whitespace-only input counts as empty. It clears the list and cancels any pending
        /// delayed lookup, so a stale result cannot arrive after the box is cleared.
        /// </summary>
        private void GetParkingSearchPredictions(string address)
        {
            if (string.IsNullOrEmpty(address) || string.IsNullOrWhiteSpace(address))
            {
                ParkingSearchPredictions = new List<IParkingSearchPredictionListItem>();
                _getParkingSearchPredictionsThrottleCts?.Cancel();
                return;
            }

            try
            {
                // Dispatched to the main thread so that
                // TaskScheduler.FromCurrentSynchronizationContext in FetchSearchPredictions
                // captures the UI context. The predictions are then assigned on that thread. The
                // returned task is not awaited.
                _mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
                {
                    await FetchSearchPredictions(address);
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Debounces lookups. Each call cancels the previous delay and starts a new one, and the
        /// fetch runs only if its own delay finishes. Example: typing "Da" then "Dam" within the
        /// delay cancels the first wait, so only "Dam" is queried.
        /// </summary>
        private async Task FetchSearchPredictions(string address)
        {
            try
            {
                // Exchange swaps in the new source and returns the old one in a single atomic
                // step, and that old source is cancelled.
                Interlocked.Exchange(ref _getParkingSearchPredictionsThrottleCts, new CancellationTokenSource()).Cancel();

                await Task.Delay(TimeSpan.FromMilliseconds(Config.ParkingSearchPredictionSearchDelayInMs),
                        _getParkingSearchPredictionsThrottleCts.Token)
                    .ContinueWith(async task =>
                        {
                            var searchResults = await _parkingService.GetSearchPredictions(address);
                            ParkingSearchPredictions = searchResults?.Select(sp => new ParkingSearchPredictionListItem(sp)).OfType<IParkingSearchPredictionListItem>().ToList();
                        }, _getParkingSearchPredictionsThrottleCts.Token,
                        TaskContinuationOptions.OnlyOnRanToCompletion,
                        TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The tapped item is looked up again by Id in the current prediction list. Its coordinate
        /// strings are parsed with the invariant culture before the spot search.
        /// </summary>
        private async Task ParkingSearchPredictionSelected(IParkingSearchPredictionListItem myTorrariaSectionParkingHistoryCell)
        {
            var parkingSearchPrediction = ParkingSearchPredictions.FirstOrDefault(ac => ac.Id == myTorrariaSectionParkingHistoryCell.Id);

            double.TryParse(parkingSearchPrediction?.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture,
                out var lat);
            double.TryParse(parkingSearchPrediction?.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture,
                out var lng);

            var location = new Location
            {
                Latitude = lat,
                Longitude = lng,
            };

            await SearchPrediction(location);
        }

        /// <summary>
        /// An empty text fails straight away. Otherwise the address search runs first, and the
        /// pole-number search runs only if that returns false. Example: "1234" skips the address
        /// path and is tried as a pole number, while "Main St" goes the address path.
        /// </summary>
        private async Task SearchParkingSpots()
        {           
            var searchSucceeded = !string.IsNullOrEmpty(ParkingSearchText) 
                                  && (await SearchParkingSpotsByAddress(ParkingSearchText)
                                  || await SearchParkingSpotsByPoleNumber(ParkingSearchText));

            if (!searchSucceeded)
            {                
                await _userDialogService.AlertAsync(AppResources.NotFound);
            }
        }

        private async Task<bool> SearchParkingSpotsByAddress(string address)
        {
            // A null address counts as digits-only through the fallback to true, so null and
            // all-digit queries both leave this path to the pole-number search.
            if (address?.IsDigitsOnly() ?? true)
            {
                return false;
            }

            var locationResult = await _deviceLocationService.GetLocationFromAddress(address);
            if (!locationResult.IsValidLocation())
            {
                return false;
            }

            await SearchPrediction(locationResult);
            return true;
        }

        /// <summary>
        /// Accepts only all-digit queries. It picks the first prediction whose SellingPointId, cut
        /// with TakeNDigits to the digit count NumberOfDigits reports for the parsed query, equals
        /// that number. That prediction's coordinates are then searched.
        /// </summary>
        private async Task<bool> SearchParkingSpotsByPoleNumber(string poleNumberQuery)
        {
            if (poleNumberQuery?.IsDigitsOnly() != true)
            {
                return false;
            }

            var searchPredictions = await _parkingService.GetSearchPredictions(poleNumberQuery);
            if (searchPredictions.IsNullOrEmpty())
            {
                return false;
            }

            // The TryParse result is ignored. A query too long for an int leaves poleNumber at 0.
            int.TryParse(poleNumberQuery, NumberStyles.Any, CultureInfo.InvariantCulture, out int poleNumber);
            var searchPrediction = searchPredictions.FirstOrDefault(sp => sp.SellingPointId.TakeNDigits(poleNumber.NumberOfDigits()) == poleNumber);
            if (searchPrediction == null)
            {
                return false;
            }

            double.TryParse(searchPrediction.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture,
                out var latitude);
            double.TryParse(searchPrediction.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture,
                out var longitude);

            var location = new Location
            {
                Latitude = latitude,
                Longitude = longitude
            };

            await SearchPrediction(location);
            return true;
        }

        /// <summary>
        /// Fetches spots around the location and selects the one at exactly these coordinates. The
        /// finally block always resets the search text, hides the loading dialog and centres the
        /// camera, even if the fetch failed.
        /// </summary>
        private async Task SearchPrediction(Location location)
        {
            if (location == null)
            {
                return;
            }

            try
            {
                _userDialogService.ShowLoading(AppResources.Searching);
                ParkingSpots = await GetParkingSpots(location);
                SetSelectedParkingSpot(location);
                _userDialogService.HideLoading();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clearing the text runs the setter, which also empties the prediction list and
                // cancels any pending lookup.
                ParkingSearchText = "";
                _userDialogService.HideLoading();
                SetCameraPosition(location.Latitude, location.Longitude);
            }
        }



        /// <summary>
        /// Re-fetches the spot at the selected coordinates. An unchanged price keeps the selection.
        /// Otherwise the fetched spot replaces it and becomes the only spot shown, with the cache
        /// cleared so the older prices are not reused.
        /// </summary>
        private async Task OutOfDateParkingSpotCheck()
        {
            double.TryParse(SelectedParkingSpot?.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var latitude);
            double.TryParse(SelectedParkingSpot?.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var longitude);

            var fetchedParkingSpot = await _parkingService.GetParkingSpot(latitude, longitude);
            if (fetchedParkingSpot?.DisplayPrice == SelectedParkingSpot.DisplayPrice)
            {
                return;
            }

            SelectedParkingSpot = fetchedParkingSpot;
            ClearParkingSpots();
            ParkingSpots = new List<ParkingSpot> { SelectedParkingSpot };
        }

        /// <summary>
        /// A null response or one already marked as seen shows nothing. The alert is marked as seen
        /// before it is displayed, so it appears at most once, even if the dialog is dismissed at
        /// once.
        /// </summary>
        private async Task GetParkingPromotion()
        {
            _parkingPromotion = await _parkingService.GetParkingPromotionResponse();
            if (_parkingPromotion?.HasSeenParkingPromotionAlert ?? true)
            {
                return;
            }

            _parkingService.SetParkingPromotionAlertAsSeen(_parkingPromotion);
            await _userDialogService.AlertAsync(_parkingPromotion.AlertMessage, title: _parkingPromotion.AlertTitle);
        }
    }
}
