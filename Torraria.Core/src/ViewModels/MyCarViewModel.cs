/*
 * Manages the user's own car list. It shows the list, adds cars by license plate or through the
 * report lookup page, removes cars after confirmation, and opens a car's report on tap. MyCars is
 * built by ICarListFactoryService on the first Initialize. OnCacheUpdateMessage rebuilds it when
 * the my-car or total-cost cache keys change. Other keys only update favourite or notification
 * state on the existing cells, or relabel the page. Removal updates MyCars before the service call
 * and puts the cell back if the service reports failure.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Services;
using Torraria.Services.Extensions;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Services.Enums;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.ViewModels.ListItemModels.MyCarListItemModels.Contracts;
using Torraria.Settings;
using Torraria.Domain.Contracts;
using Torraria.Services.Messages;


namespace Torraria.Core.ViewModels
{
    public class MyCarViewModel : TabbedViewModel
    {
        private readonly ICarService _carService;
        private readonly IMyCarService _myCarService;
        private readonly ICarListService _carListService;
        private readonly IUserDialogService _userDialogService;
        private readonly ICarListFactoryService _carListFactoryService;
        private readonly ICarReportNavigationService _carReportNavigationService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly ITotalCostOfOwnershipService _totalCostOfOwnershipService;
        private readonly IMvxMessenger _mvxMessenger;
        private IList<IMyCarCell> _myCars;

        /// <summary>
        /// Set on the first Initialize so later calls do nothing; after that this class changes the
        /// list only through deletions and cache messages.
        /// </summary>
        private bool _initialized;

        public override string Title => AppResources.MyCar;

        public IList<IMyCarCell> MyCars
        {
            get => _myCars;
            set
            {
                // Equals compares references here; deletion and restore assign fresh ToList
                // results, so the view is notified.
                if (Equals(MyCars, value))
                    return;

                _myCars = value;
                RaisePropertyChanged(() => MyCars);
            }
        }

        public string NoMyCarsLabel => AppResources.NoMyCars;

        public string AddCarLabel => AppResources.AddMyCar;

        public string DeleteLabel => AppResources.Delete;

        public IMvxAsyncCommand<IMyCarCell> MyCarSelectedCommand { get; }
        public IMvxAsyncCommand<IMyCarCell> CarItemEditCommand { get; }
        public IMvxAsyncCommand<int> DeleteCarFromListCommand { get; }
        public IMvxAsyncCommand SearchCarLicensePlateNumberCommand { get; }
        public IMvxAsyncCommand AddNewMyCarCommand { get; }

        private string _licensePlateNumber;

        public MyCarViewModel(IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            ICarService carService,
            IUserDialogService userDialogService,
            ICarListFactoryService carListFactoryService,
            ICarReportNavigationService carReportService,
            ILicensePlateService licensePlateService,
            ITotalCostOfOwnershipService totalCostOfOwnershipService,
            IMvxMessenger mvxMessenger,
            IMyCarService myCarService,
            ICarListService carListService,
            IAnalyticsService analyticsService)
            : base(mvxLogProvider, mvxNavigationService, analyticsService)
        {
            _carService = carService;
            _userDialogService = userDialogService;
            _carListFactoryService = carListFactoryService;
            _carReportNavigationService = carReportService;
            _licensePlateService = licensePlateService;
            _totalCostOfOwnershipService = totalCostOfOwnershipService;
            _mvxMessenger = mvxMessenger;
            _carListService = carListService;
            MyCarSelectedCommand = new MvxAsyncCommand<IMyCarCell>(MyCarSelected);
            CarItemEditCommand = new MvxAsyncCommand<IMyCarCell>(CarItemEdit);
            DeleteCarFromListCommand = new MvxAsyncCommand<int>(DeleteCarFromList);
            SearchCarLicensePlateNumberCommand = new MvxAsyncCommand(SearchLicensePlate);
            AddNewMyCarCommand = new MvxAsyncCommand(AddNewMyCar);

            // The subscription is made in the constructor rather than in Initialize, so cache
            // messages are handled even before the first list load; the token is handed to the
            // base class to hold.
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
            _myCarService = myCarService;
        }

        public override async Task Initialize()
        {
            if (!_initialized)
            {
                _initialized = true;
                await SetMyCars();
            }
        }

        protected override async Task Refresh(bool refreshCache = false)
        {
            // Refreshes the my-car list and the total cost data in parallel, always forcing the
            // latter. MyCars is not set here; SetMyCars rebuilds it from OnCacheUpdateMessage when
            // those cache keys report updates.
            await Task.WhenAll(_myCarService.GetMyCarList(refreshCache), _totalCostOfOwnershipService.GetTotalCostOfOwnerships(true));
        }

        private async Task SetMyCars()
        {
            MyCars = await _carListFactoryService.GenerateMyCarCells();
        }

        private async Task MyCarSelected(IMyCarCell myCarCell)
        {
            await _carReportNavigationService.NavigateToCarReport(myCarCell.LicensePlateNumber);
        }

        private async Task CarItemEdit(IMyCarCell myCarCell)
        {
            // Asks the user to confirm removing the car, with its plate in display format; only an
            // accepted dialog leads to DeleteCarFromList.
            var confirmConfig = new Acr.UserDialogs.ConfirmConfig()
            {
                Title = AppResources.Delete,
                Message = string.Format(AppResources.RemoveVehicleFromList, myCarCell.LicensePlateNumber.ToDisplayLicensePlateNumber()),
                CancelText = AppResources.Cancel,
                OkText = AppResources.Delete,
            };

            bool confirmed = await _userDialogService.ConfirmAsync(confirmConfig);

            if (confirmed)
            {
                await DeleteCarFromList(myCarCell);
            }
        }

        private async Task DeleteCarFromList(int index)
        {
            // Maps a list position to its cell and removes it by plate through the other overload;
            // a null MyCars or a cell without Car does nothing.
            var myCar = MyCars?.ElementAt(index);

            if (myCar?.Car == null)
            {
                return;
            }

            await DeleteCarFromList(myCar);
        }

        private async Task DeleteCarFromList(IMyCarCell myCarCell)
        {
            // Looks the cell up by plate in the current list, so a cell object held by the view
            // still matches; cells with no Car are ignored.
            var myCar = MyCars?.FirstOrDefault(x => x.LicensePlateNumber == myCarCell.LicensePlateNumber);

            if (myCar?.Car == null)
            {
                return;
            }

            // The cell leaves the list before the service call so the view updates at once; every
            // cell with this plate is dropped.
            MyCars = MyCars.Where(x => x.LicensePlateNumber != myCarCell.LicensePlateNumber)
                                 .ToList();

            var removed = await _myCarService.RemoveCarFromMyCars(myCar.Car);
            if (!removed)
            {
                // On failure the cell is added back and the list is sorted by Car.SpotDate
                // descending, newest spot first, then reassigned so the view is notified.
                MyCars?.Add(myCar);
                MyCars = MyCars.OrderByDescending(x => x.Car.SpotDate).ToList();
            }
        }

        public string LicensePlateNumber
        {
            get { return _licensePlateNumber; }
            set
            {
                if (Equals(_licensePlateNumber, value))
                    return;
                // Input is stored only when the service finds it valid for search, and is then
                // formatted and upper-cased. Otherwise the field keeps its old value, but the
                // change is still raised so bindings re-read the stored value.
                if (_licensePlateService.IsPossibleValidLicensePlate(value) == LicensePlateValidity.ValidForSearch)
                {
                    _licensePlateNumber = _licensePlateService.FormatLicensePlate(value)?.ToUpper();
                }
                RaisePropertyChanged(nameof(LicensePlateNumber));
            }
        }

        private async Task SearchLicensePlate()
        {
            // Checks the stored plate with IsValidLicensePlate, separate from the setter's
            // IsPossibleValidLicensePlate; a plate already in MyCars returns with no message.
            if (_licensePlateService.IsValidLicensePlate(LicensePlateNumber) != LicensePlateValidity.ValidForSearch)
            {
                await _userDialogService.AlertAsync(AppResources.LicensePlateErrorInvalid);
                return;
            }
            if (MyCars?.Any(mc => mc.LicensePlateNumber == LicensePlateNumber) == true)
            {
                return;
            }
            try
            {
                _userDialogService.ShowLoading(AppResources.Searching);

                // Only when the service reports the car as added is its report fetched, the
                // history cache updated with the spot, and the input cleared.
                var added = await _carService.AddCarToMyCars(LicensePlateNumber);
                if (added)
                {
                    var carReport = await _carService.GetCarReport(LicensePlateNumber);
                    _carListService.UpdateHistoryCacheWithNewCarSpot(carReport.Car);
                    LicensePlateNumber = string.Empty;
                }
            }
            finally
            {
                // Runs even if adding or fetching throws, so the loading indicator is hidden; the
                // exception itself still propagates.
                _userDialogService.HideLoading();
            }
        }

        private async Task AddNewMyCar()
        {
            // Opens the report lookup page with no starting plate and waits for its CarReport
            // result; a null result adds nothing.
            var carReport = await NavigationService.Navigate<GetCarReportViewModel, string, CarReport>(null);

            if (carReport == null)
            {
                return;
            }
            await _carService.AddCarToMyCars(carReport.Car);
        }

        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            if (cacheUpdateMessage.CacheKey == Config.MyCarListCacheKey)
            {
                Task.Run(UpdateListAfterCacheUpdate);
            }
            else if (cacheUpdateMessage.CacheKey == Config.TotalCostOfOwnershipsCacheKey)
            {
                Task.Run(UpdateTcoListAfterCacheUpdate);
            }
            else if (cacheUpdateMessage.CacheKey == Config.CustomCarListsCacheKey)
            {
                // Refreshes only the favourite state of existing cells, passing those of MyCars
                // that are ICarListItem.
                Task.Run(() => _carListFactoryService.SetCarListItemsFavouritedState(MyCars?.OfType<ICarListItem>()));
            }
            else if (cacheUpdateMessage.CacheKey == Config.CurrentLanguageCacheKey)
            {
                Task.Run(RefreshAfterLanguageChange);
            }
            else if (cacheUpdateMessage.CacheKey == Config.VehicleSubscriptionsCacheKey)
            {
                Task.Run(RefreshAfterVehicleSubscriptionsChange);
            }
        }

        private async Task UpdateListAfterCacheUpdate()
        {
            await SetMyCars();
        }

        private async Task UpdateTcoListAfterCacheUpdate()
        {
            await SetMyCars();
        }

        private async Task RefreshAfterLanguageChange()
        {
            // The labels read from AppResources at get time, so raising their change is enough;
            // the cells are not rebuilt here.
            await RaisePropertyChanged(nameof(NoMyCarsLabel));
            await RaisePropertyChanged(nameof(Title));
        }

        private async Task RefreshAfterVehicleSubscriptionsChange()
        {
            // Updates notification state on the existing cells without rebuilding MyCars.
            await _carListFactoryService.SetCarListItemsNotificationsState(MyCars);
        }
    }
}
