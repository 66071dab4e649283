/*
 * Backs a picker that lists the vehicles the parking service offers for parking, built from the
 * user's cars and parking history. It lets the user choose one or add a new vehicle through the
 * car report flow. A chosen licence plate is written to the parking service's selected-vehicle
 * cache, and the view closes whether or not that write succeeds. The list reloads whenever the car
 * list or parking history cache reports an update, which also covers the case where that data is
 * not yet cached when the view opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Core.ViewModels
{
    public class ParkingVehicleSelectionViewModel : NavigationViewModel
    {
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IMyCarService _myCarService;
        private readonly IUserDialogService _userDialogService;
        private readonly IParkingService _parkingService;
        private IList<IParkingVehicleListItem> _parkingVehicles;

        public IList<IParkingVehicleListItem> ParkingVehicles
        {
            get => _parkingVehicles;
            private set
            {
                // Equals on lists compares references, so each newly built list replaces the old
                // one and raises a change.
                if (Equals(ParkingVehicles, value)) return;

                _parkingVehicles = value;
                RaisePropertyChanged(() => ParkingVehicles);
            }
        }

        public IMvxAsyncCommand<IParkingVehicleListItem> SelectCarForParkingCommand { get; }

        public IMvxAsyncCommand CancelCommand { get; }

        public IMvxAsyncCommand AddVehicleCommand { get; }

        public string CancelLabel => AppResources.Cancel;

        public string AddVehicleLabel => AppResources.AddVehicle;

        public ParkingVehicleSelectionViewModel(IMvxLogProvider mvxLogProvider,
                                                IMvxNavigationService mvxNavigationService,
                                                IMvxMessenger mvxMessenger,
                                                IUserDialogService userDialogService,
                                                IParkingService parkingService,
                                                IMyCarService myCarService) : base(mvxLogProvider, mvxNavigationService)
        {
            _mvxMessenger = mvxMessenger;
            _userDialogService = userDialogService;
            _parkingService = parkingService;
            _myCarService = myCarService;

            SelectCarForParkingCommand = new MvxAsyncCommand<IParkingVehicleListItem>(SelectCarForParking);
            // Cancel reuses the base close command, so it closes without touching the
            // selected-vehicle cache.
            CancelCommand = CloseViewCommand;
            AddVehicleCommand = new MvxAsyncCommand(AddNewVehicle);


            // First launch,
            // Cached vehicle list is not yet initialized
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        public override async Task Initialize()
        {
            try
            {
                // Load errors are swallowed and the loading overlay is hidden either way. The list
                // then stays at whatever value it last held.
                await LoadVehicles();

                await RaisePropertyChanged(() => ParkingVehicles);
            }
            catch (Exception)
            {
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        protected override async Task Refresh(bool refreshCache = false)
        {
            // Both sources are refreshed concurrently. Their cache updates arrive as
            // CacheUpdateMessage and trigger a reload of the list.
            await Task.WhenAll(_myCarService.GetMyCarList(refreshCache),
                               _parkingService.GetParkingHistory(refreshCache));
        }

        private async Task LoadVehicles()
        {
            var parkingVehicles = await _parkingService.GetParkingVehicleOptions();

            // A null options result gives a null list here, which is replaced below by an empty
            // list so bindings get an empty collection.
            ParkingVehicles = parkingVehicles?.Select(c => new ParkingVehicleListItem(c))
                                              .OfType<IParkingVehicleListItem>()
                                              .ToList();

            if (ParkingVehicles == null)
            {
                ParkingVehicles = new List<IParkingVehicleListItem>();
            }
        }

        private async Task SelectCarForParking(IParkingVehicleListItem item)
        {
            await CloseVehicleSelectionView(item.LicensePlateNumber);
        }

        private async Task CloseVehicleSelectionView(string licensePlateNumber)
        {
            try
            {
                _userDialogService.ShowLoading(AppResources.Loading);

                // An empty or null plate leaves the cached selection as it was.
                if (!string.IsNullOrEmpty(licensePlateNumber))
                {
                    _parkingService.SetSelectedVehicleForParkingCache(licensePlateNumber);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even if the cache write throws, so selecting always closes the view.
                _userDialogService.HideLoading();

                await NavigationService.Close(this);
            }
        }

        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            if(cacheUpdateMessage.CacheKey == Config.MyCarListCacheKey || cacheUpdateMessage.CacheKey == Config.ParkingHistoryCacheKey)
            {
                // Runs on a background task that is not awaited. The ParkingVehicles setter raises
                // the change once the reload finishes.
                Task.Run(async () => await LoadVehicles());
            }
        }

        private async Task AddNewVehicle()
        {
            // The car report flow is opened with a null parameter. A null result means the user
            // left without adding a car.
            var vmResult = await NavigationService.Navigate<GetCarReportViewModel, string, CarReport>(null);

            if (vmResult == null)
            {
                return; // Dismissed
            }

            // The newly reported car's plate becomes the selection, the same as picking it from
            // the list.
            await CloseVehicleSelectionView(vmResult.Car.LicensePlateNumber);
        }
    }
}
