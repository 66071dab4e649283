/*
 * Screen model for one car list passed in on navigation. Prepare stores the list and derives
 * permission flags from its type. Initialize closes the screen when no list was given; otherwise
 * it loads the items, sorts them newest spot first and subscribes to cache update messages.
 * FullCarList holds every loaded item and Cars holds the subset matching the search text, so each
 * change to FullCarList is followed by Search to rebuild Cars and the vehicle count. Removing a
 * car updates the lists before the service call and restores the item if the service reports no
 * removal, while adding by plate validates, checks duplicates and fetches a report first.
 */
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.Checkout;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarLists;
using Torraria.Dto.CarReports;
using Torraria.Services.Extensions;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Services.Enums;
using Torraria.Settings;

namespace Torraria.Core.ViewModels
{
    public class CarListViewModel : NavigationViewModel<CarList>
    {
        private readonly ICarListService _carListService;
        private readonly IUserDialogService _userDialogService;
        private readonly ITorrariaAccountService _torrariaAccountService;
        private readonly ICarListFactoryService _carListFactoryService;
        private readonly ICarReportNavigationService _carReportService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly ICarService _carService;
        private readonly IMvxMessenger _mvxMessenger;

        private CarList _carList;
        /// <summary>
        /// Unfiltered items of the list, kept sorted by SpotDate descending; _cars below is the
        /// filtered view derived from it by Search.
        /// </summary>
        private IList<ICarListItem> _fullCarList;
        private IList<ICarListItem> _cars;
        private bool _carListIsDeletable;
        private bool _carListItemsAreDeletable;
        private bool _canAddCars;
        private string _vehicleCountText;
        /// <summary>
        /// Search writes this field directly without raising a change, so calling Search from the
        /// SearchText setter does not re-enter the setter.
        /// </summary>
        public string _searchText;
        private string _licensePlateNumber;

        public IList<ICarListItem> FullCarList
        {
            get => _fullCarList;
            set
            {
                // For lists this is reference equality, so each freshly built list from ToList
                // counts as a change and raises the notification.
                if (Equals(FullCarList, value)) return;
                _fullCarList = value;
                RaisePropertyChanged(() => FullCarList);
            }
        }

        public IList<ICarListItem> Cars
        {
            get => _cars;
            set
            {
                if (Equals(Cars, value)) return;
                _cars = value;
                RaisePropertyChanged(() => Cars);
            }
        }

        public bool CarListIsDeletable
        {
            get => _carListIsDeletable;
            private set
            {
                if (_carListIsDeletable == value) return;
                _carListIsDeletable = value;
                RaisePropertyChanged(() => CarListIsDeletable);
            }
        }

        public bool CarListItemsAreDeletable
        {
            get => _carListItemsAreDeletable;
            private set
            {
                if (_carListItemsAreDeletable == value) return;
                _carListItemsAreDeletable = value;
                RaisePropertyChanged(() => CarListItemsAreDeletable);
            }
        }

        public bool CanAddCars
        {
            get => _canAddCars;
            private set
            {
                if (_canAddCars == value) return;
                _canAddCars = value;
                RaisePropertyChanged(() => CanAddCars);
            }
        }

        public string AddCarLabel => AppResources.AddCar;

        public string SearchLabel => AppResources.Search;

        public string DeleteListLabel => AppResources.DeleteList;

        public string DeleteLabel => AppResources.Delete;

        public string VehicleCountText
        {
            get => _vehicleCountText;
            set
            {
                if (string.Equals(_vehicleCountText, value, StringComparison.Ordinal)) return;
                _vehicleCountText = value;
                RaisePropertyChanged(() => VehicleCountText);
            }
        }

        public IMvxAsyncCommand<IListItem> CarItemEditCommand { get; }

        public IMvxAsyncCommand<IListItem> CarItemSelected { get; }

        public IMvxAsyncCommand DeleteListCommand { get; }

        public IMvxAsyncCommand<int> DeleteCarFromListCommand { get; }

        public IMvxAsyncCommand SearchCarLicensePlateNumberCommand { get; }

        public IMvxCommand<string> SearchCommand { get; }

        public string SearchText
        {
            get => _searchText;
            set
            {
                if (string.Equals(_searchText, value, StringComparison.Ordinal)) return;
                _searchText = value;
                RaisePropertyChanged(() => SearchText);
                // Filtering runs on every accepted change, so Cars follows the text as it is
                // typed.
                Search(value);
            }
        }

        public string LicensePlateNumber
        {
            get => _licensePlateNumber;
            set
            {
                if (string.Equals(_licensePlateNumber, value, StringComparison.Ordinal)) return;

                // The value is stored only when the service reports it as possibly valid,
                // formatted and upper-cased. Otherwise the field keeps its previous value, but the
                // change notification below is still raised.
                if (_licensePlateService.IsPossibleValidLicensePlate(value) == LicensePlateValidity.Valid)
                {
                    _licensePlateNumber = _licensePlateService.FormatLicensePlate(value)?.ToUpper();
                }

                RaisePropertyChanged(nameof(LicensePlateNumber));
            }
        }

        public CarListViewModel(
            ICarListService carListService,
            IUserDialogService userDialogService,
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            ITorrariaAccountService torrariaAccountService,
            ICarListFactoryService carListFactoryService,
            ICarReportNavigationService carReportService,
            ILicensePlateService licensePlateService,
            ICarService carService,
            IMvxMessenger mvxMessenger)
            : base(mvxLogProvider, mvxNavigationService)
        {
            _carListService = carListService;
            _userDialogService = userDialogService;
            _torrariaAccountService = torrariaAccountService;
            _carListFactoryService = carListFactoryService;
            _carReportService = carReportService;
            _licensePlateService = licensePlateService;
            _carService = carService;
            _mvxMessenger = mvxMessenger;

            CarItemSelected = new MvxAsyncCommand<IListItem>(OnCarItemSelected);
            CarItemEditCommand = new MvxAsyncCommand<IListItem>(CarItemEdit);
            DeleteListCommand = new MvxAsyncCommand(DeleteList);
            SearchCommand = new MvxCommand<string>(Search);
            DeleteCarFromListCommand = new MvxAsyncCommand<int>(DeleteCarFromList);
            SearchCarLicensePlateNumberCommand = new MvxAsyncCommand(SearchLicensePlate);
        }

        /// <summary>
        /// Custom and History lists can be deleted as a whole. Every list type except Premium
        /// allows removing and adding cars. For a Premium list all three flags end up false.
        /// </summary>
        public override void Prepare(CarList parameter)
        {
            _carList = parameter;
            CarListIsDeletable = _carList.ListType == CarListType.Custom || _carList.ListType == CarListType.History;
            CarListItemsAreDeletable = _carList.ListType != CarListType.Premium;
            CanAddCars = _carList.ListType != CarListType.Premium;
        }

        public override async Task Initialize()
        {
            // Without a list from Prepare there is nothing to show, so the screen closes itself.
            if (_carList == null)
            {
                await NavigationService.Close(this);
                return;
            }

            await SetCars();

            // The subscription is made only after the first load has finished.
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        protected override async Task Refresh(bool refreshCache = false)
        {
            // The returned list is discarded here; Cars and FullCarList are only rebuilt by
            // SetCars.
            await _carListService.GetCarList(_carList, refreshCache);
        }

        private async Task SetCars()
        {
            // The field is replaced by the service's copy, so later type checks and the duplicate
            // check in SearchLicensePlate use the fetched data.
            _carList = await _carListService.GetCarList(_carList, false);

            if (_carList == null)
            {
                Cars = null;
                return;
            }

            Title = _carList.TitleTranslation();

            var cars = await _carListFactoryService.GenerateCarListItems(_carList.Cars);

            // Newest spot first; the same ordering is reapplied after every removal or restore.
            FullCarList = cars.OrderByDescending(cli => cli.Car.SpotDate).ToList();

            if (FullCarList == null)
            {
                FullCarList = new List<ICarListItem>();
            }

            Cars = FullCarList;

            // Reapplying the current search keeps the user's filter in place after a reload
            // triggered by a cache message.
            Search(SearchText);
        }

        private async Task OnCarItemSelected(IListItem listItem)
        {
            if (listItem is ICarListItem carReportItem)
            {
                await ViewCarReport(carReportItem.LicensePlateNumber);
                return;
            }

            // Only car list items can be opened; any other item type is rejected with
            // NotSupportedException.
            throw new NotSupportedException("OnCarItemSelected does not support the carReportItem type");
        }

        /// <summary>
        /// The edit gesture on an item removes it from the list after the user confirms. On Premium
        /// lists the gesture is silently ignored.
        /// </summary>
        private async Task CarItemEdit(IListItem listItem)
        {
            if (listItem is ICarListItem carListItem)
            {
                if (_carList.ListType == CarListType.Premium)
                {
                    return;
                }

                var confirmConfig = new ConfirmConfig
                {
                    Title = AppResources.Delete,
                    Message = string.Format(
                        AppResources.RemoveVehicleFromList,
                        carListItem.LicensePlateNumber.ToDisplayLicensePlateNumber()),
                    CancelText = AppResources.Cancel,
                    OkText = AppResources.Delete
                };

                var confirmed = await _userDialogService.ConfirmAsync(confirmConfig);

                if (confirmed)
                {
                    await DeleteCarFromList(carListItem);
                }

                return;
            }

            throw new NotSupportedException("CarItemEdit does not support the carReportItem type");
        }

        private async Task ViewCarReport(string licensePlateNumber)
        {
            try
            {
                // The finally block dismisses any loading indicator, even if navigation throws.
                await _carReportService.NavigateToCarReport(licensePlateNumber, false);
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        /// <summary>
        /// Null or empty text becomes the empty string, and every string contains it, so the filter
        /// then keeps all items. Matching lowercases both sides and checks brand, make, model and
        /// plate, with null properties never matching. For example, "ab" matches plate "AB123". If
        /// FullCarList is null, Cars becomes null and the count after the label is empty.
        /// </summary>
        public void Search(string text)
        {
            _searchText = text;

            if (string.IsNullOrEmpty(text))
            {
                text = string.Empty;
            }

            var filter = text.ToLower();

            Cars = FullCarList?.Where(c =>
                c.Brand?.ToLower().Contains(filter) == true ||
                c.Make?.ToLower().Contains(filter) == true ||
                c.Model?.ToLower().Contains(filter) == true ||
                c.LicensePlateNumber?.ToLower().Contains(filter) == true).ToList();

            VehicleCountText = $"{AppResources.Vehicles}: {Cars?.Count}";
        }

        private async Task DeleteList()
        {
            var confimDialog = new ConfirmConfig
            {
                Title = AppResources.DeleteList,
                Message = string.Format(AppResources.AreYouSureYouWantToDeleteList, _carList.TitleTranslation())
            };

            var confirmed = await _userDialogService.ConfirmAsync(confimDialog);

            if (!confirmed)
            {
                return;
            }

            try
            {
                _userDialogService.ShowLoading(AppResources.Deleting);

                // History lists are cleared through a dedicated call, while every other type is
                // deleted by its Id. The screen closes only when the service reports success;
                // either way the loading indicator is hidden in finally.
                if (_carList.ListType == CarListType.History)
                {
                    if (await _carListService.DeleteUserHistory())
                    {
                        await NavigationService.Close(this);
                    }
                }
                else
                {
                    var deleted = await _carListService.DeleteCarList(_carList.Id);

                    if (deleted)
                    {
                        await NavigationService.Close(this);
                    }
                }
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        /// <summary>
        /// The index is a position in the filtered Cars, not in FullCarList. ElementAt on a list
        /// throws ArgumentOutOfRangeException for an index outside its range.
        /// </summary>
        private async Task DeleteCarFromList(int index)
        {
            if (_carList.ListType == CarListType.Premium)
            {
                return;
            }

            var carListitem = Cars?.ElementAt(index);

            if (carListitem == null || carListitem.Car == null)
            {
                return;
            }

            await DeleteCarFromList(carListitem);
        }

        private async Task DeleteCarFromList(ICarListItem carListItem)
        {
            // The item is matched in the full list by exact plate string, taking the first match,
            // because the caller may hold an item from the filtered view.
            var fullCarListItem = FullCarList?.FirstOrDefault(x => x.LicensePlateNumber == carListItem.LicensePlateNumber);

            if (fullCarListItem == null || fullCarListItem.Car == null)
            {
                return;
            }

            // The item is removed from the screen before the service call, and the filter is
            // reapplied so the count updates at once.
            FullCarList = FullCarList?.Where(cli => cli != fullCarListItem).OrderByDescending(x => x.Car.SpotDate).ToList();
            Search(_searchText);

            // For list types other than History and Custom, no service call is made, removed stays
            // false, and the item is put back below.
            var removed = false;

            if (_carList.ListType == CarListType.History)
            {
                removed = await _carListService.RemoveCarFromHistoryList(_carList.Id, fullCarListItem.Car);
            }
            else if (_carList.ListType == CarListType.Custom)
            {
                removed = await _carListService.RemoveCarFromCustomList(_carList.Id, fullCarListItem.Car);
            }

            if (!removed)
            {
                // When removal fails, the item is re-added and the list re-sorted and re-filtered,
                // which restores its original position.
                FullCarList?.Add(fullCarListItem);
                FullCarList = FullCarList?.OrderByDescending(x => x.Car.SpotDate).ToList();
                Search(_searchText);
            }
        }

        private async Task SearchLicensePlate()
        {
            // This stricter validity check runs on the stored value. An alert is shown for
            // anything other than Valid.
            var validity = _licensePlateService.IsValidLicensePlate(LicensePlateNumber);

            if (validity != LicensePlateValidity.Valid)
            {
                await _userDialogService.AlertAsync(AppResources.LicensePlateErrorInvalid);

                return;
            }

            // Duplicates are checked against the loaded list's cars using LicensePlatesEqual, not
            // plain string equality.
            if (_carList.Cars?.Any(c => c.LicensePlateNumber?.LicensePlatesEqual(LicensePlateNumber) == true) == true)
            {
                await _userDialogService.AlertAsync(AppResources.AlreadyAdded);

                return;
            }

            _userDialogService.ShowLoading();

            var report = await _carService.GetCarReport(LicensePlateNumber, false);

            // With no report, the indicator is hidden and nothing is added or bought.
            if (report == null)
            {
                _userDialogService.HideLoading();

                return;
            }

            // Premium lists are filled through checkout: a "premium" checkout item for the plate
            // is opened, and the input is cleared and the report opened only when the result says
            // it was purchased.
            if (_carList.ListType == CarListType.Premium)
            {
                var checkoutItem = new CheckoutItem("premium", LicensePlateNumber);

                var result = await NavigationService.Navigate<CheckoutViewModel, CheckoutViewModelParameter, CheckoutViewModelResult>(new CheckoutViewModelParameter(checkoutItem));

                if (result?.Purchased ?? false)
                {
                    await _carReportService.NavigateToCarReport(LicensePlateNumber, false);
                    LicensePlateNumber = string.Empty;
                }
                else
                {
                    _userDialogService.HideLoading();
                }

                return;
            }

            // Other list types add the car directly. The input is cleared only on success, and the
            // indicator is hidden either way. Cars is not changed here.
            var added = await _carService.AddCarToList(_carList, LicensePlateNumber);

            if (added)
            {
                LicensePlateNumber = string.Empty;
            }

            _userDialogService.HideLoading();
        }

        /// <summary>
        /// Each branch ends in a return, so at most one action runs per message, and branches are
        /// checked in order. A key matching the list's own type reloads the whole list. Otherwise,
        /// custom, my-car or premium list keys only refresh favourite and vehicle status on the
        /// existing items, and the subscriptions key refreshes notification state. Example: a
        /// History list receiving CustomCarListsCacheKey skips the reload branches and refreshes
        /// favourite flags. The work is started with Task.Run and not awaited, so the handler
        /// returns at once.
        /// </summary>
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            if (_carList != null)
            {
                if (_carList.ListType == CarListType.Custom && cacheUpdateMessage.CacheKey == Config.CustomCarListsCacheKey)
                {
                    // A Custom list receiving its own key reloads here, rather than reaching the
                    // flag-only refresh further down.
                    Task.Run(async () =>
                    {
                        await SetCars();
                    });
                    return;
                }

                if (_carList.ListType == CarListType.History && cacheUpdateMessage.CacheKey == Config.SpotHistoryListCacheKey)
                {
                    Task.Run(async () =>
                    {
                        await SetCars();
                    });
                    return;
                }

                if (_carList.ListType == CarListType.Premium && cacheUpdateMessage.CacheKey == Config.PremiumListCacheKey)
                {
                    Task.Run(async () =>
                    {
                        await SetCars();
                    });
                    return;
                }

                if (cacheUpdateMessage.CacheKey == Config.CustomCarListsCacheKey ||
                    cacheUpdateMessage.CacheKey == Config.MyCarListCacheKey ||
                    cacheUpdateMessage.CacheKey == Config.PremiumListCacheKey)
                {
                    Task.Run(async () =>
                    {
                        // Favourite state is set first and user vehicle status second, within one
                        // background task on the current FullCarList.
                        await _carListFactoryService.SetCarListItemsFavouritedState(FullCarList);
                        await _carListFactoryService.SetUserVehicleStatusType(FullCarList);
                    });
                    return;
                }

                if (cacheUpdateMessage.CacheKey == Config.VehicleSubscriptionsCacheKey)
                {
                    // Only notification state is refreshed; the items and their order stay as they
                    // are.
                    Task.Run(async () =>
                    {
                        await _carListFactoryService.SetCarListItemsNotificationsState(FullCarList);
                    });
                    return;
                }
            }
        }
    }
}
