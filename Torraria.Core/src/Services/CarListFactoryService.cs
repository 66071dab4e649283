/*
 * Wraps cars, or the user's saved cars, in list-item view models and fills in their status flags
 * and tap commands from several services. GenerateCarListItems creates a CarListItem per car, sets
 * its vehicle status, attaches commands, then loads notification and favourite state in parallel.
 * GenerateMyCarCells does the same for saved cars, pairing each with its newest
 * total-cost-of-ownership record, but skips the status step. The Set methods change the given
 * items in place and return that same sequence, or a new empty list for null input, and every
 * lookup matches items to service data by license plate number alone.
 */
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.AddCarToLists;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyCarListItemModels;
using Torraria.Core.ViewModels.ListItemModels.MyCarListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torraria.Core.Services
{
    internal class CarListFactoryService : Contracts.ICarListFactoryService
    {
        private readonly ICarListService _carListService;
        private readonly IMyCarService _myCarService;
        private readonly ITotalCostOfOwnershipService _totalCostOfOwnershipService;
        private readonly Contracts.IVehicleSubscriptionCoreService _vehicleSubscriptionCoreService;
        private readonly ICarService _carService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly Contracts.IUserDialogService _userDialogService;
        private readonly IMvxNavigationService _mvxNavigationService;

        public CarListFactoryService(ICarListService carListService,
            IMvxNavigationService mvxNavigationService,
            ITotalCostOfOwnershipService totalCostOfOwnershipService,
            Contracts.IVehicleSubscriptionCoreService vehicleSubscriptionCoreService,
            ICarService carService,
            ILicensePlateService licensePlateService,
            Contracts.IUserDialogService userDialogService,
            IMyCarService myCarService)
        {
            _carListService = carListService;
            _totalCostOfOwnershipService = totalCostOfOwnershipService;
            _vehicleSubscriptionCoreService = vehicleSubscriptionCoreService;
            _carService = carService;
            _licensePlateService = licensePlateService;
            _userDialogService = userDialogService;
            _mvxNavigationService = mvxNavigationService;
            _myCarService = myCarService;
        }

        /// <summary>
        /// Null input returns null here, while the Set methods return an empty list for null.
        /// </summary>
        public async Task<IList<ICarListItem>> GenerateCarListItems(IEnumerable<Car> cars)
        {
            if (cars == null)
            {
                return null;
            }

            // ToList materialises the items once, so every later pass changes the same objects; a
            // lazy Select would build fresh items on each enumeration and lose those changes.
            var carListItems = cars.Select(c => new CarListItem(c)).OfType<ICarListItem>().ToList();

            // Awaited on its own first; the two loaders below write different properties, so they
            // run together over the same list.
            await SetUserVehicleStatusType(carListItems);
            SetCarListItemsCommands(carListItems);
            await Task.WhenAll(
                SetCarListItemsNotificationsState(carListItems),
                SetCarListItemsFavouritedState(carListItems));

            return carListItems;
        }

        /// <summary>
        /// The checks run in a fixed order, Purchased before Saved before NotSaved: a plate found
        /// both in the premium list and in My Cars ends up Purchased.
        /// </summary>
        public async Task<IEnumerable<ICarListItem>> SetUserVehicleStatusType(IList<ICarListItem> carListItems)
        {
            if (carListItems == null)
            {
                // A new empty list is returned, not the argument, so the caller gets no items back
                // for null.
                return new List<CarListItem>();
            }

            var premiumCarList = await _carListService.GetPremiumCarList();
            var myCars = await _myCarService.GetMyCarList();

            foreach (var carListItem in carListItems)
            {
                // A null premium list or a null Cars collection counts as not purchased.
                var carInPremiumList = premiumCarList?.Cars?.Any(pc => pc.LicensePlateNumber == carListItem.LicensePlateNumber) ?? false;

                if (carInPremiumList)
                {
                    carListItem.UserVehicleStatus = Domain.Models.CarReportStatusType.Purchased;
                    continue;
                }

                var carExistsInMyCars = myCars?.Any(mc => mc.Car?.LicensePlateNumber == carListItem.LicensePlateNumber) ?? false;

                if (carExistsInMyCars)
                {
                    carListItem.UserVehicleStatus = Domain.Models.CarReportStatusType.Saved;
                    continue;
                }

                carListItem.UserVehicleStatus = Domain.Models.CarReportStatusType.NotSaved;
            }

            return carListItems;
        }

        /// <summary>
        /// Returns an empty list when the user has no saved cars, before any cost-of-ownership call
        /// is made.
        /// </summary>
        public async Task<IList<IMyCarCell>> GenerateMyCarCells()
        {
            var myCars = await _myCarService.GetMyCarList();

            if (myCars == null || !myCars.Any())
            {
                return new List<IMyCarCell>();
            }

            // Sorting newest first lets FirstOrDefault below pick the latest record for each
            // plate.
            var tcos = (await _totalCostOfOwnershipService.GetTotalCostOfOwnerships()).OrderByDescending(tco => tco.DateRequested);

            // If one plate has records requested earlier and later, the cell gets the later one; a
            // plate with no record gets null.
            var myCarCells = myCars.Select(mc => new MyCarCell(mc, tcos.FirstOrDefault(tco => tco.LicensePlateNumber == mc.Car.LicensePlateNumber))).OfType<IMyCarCell>().ToList();

            // Cells are treated as list items so the same command and state passes apply;
            // UserVehicleStatus is not set on this path.
            var carListItems = myCarCells.OfType<ICarListItem>();
            SetCarListItemsCommands(carListItems);
            await Task.WhenAll(
                SetCarListItemsNotificationsState(carListItems),
                SetCarListItemsFavouritedState(carListItems));

            return myCarCells;
        }

        /// <summary>
        /// Each call replaces any commands already on the item, and each command captures its item,
        /// so running it later updates that same object.
        /// </summary>
        public IEnumerable<ICarListItem> SetCarListItemsCommands(IEnumerable<ICarListItem> carListItems)
        {
            if (carListItems == null) return new List<CarListItem>();

            foreach (var carListItem in carListItems)
            {
                carListItem.AddToListCommand = new MvxAsyncCommand(() => AddCarToListCommand(carListItem));
                carListItem.CarCommentCommand = new MvxAsyncCommand(() => AddCarCommentCommand(carListItem));
                // The subscription flag takes whatever the toggle call returns, so the item
                // follows the service's resulting state.
                carListItem.AddToNotificationSubscriptionsCommand = new MvxAsyncCommand(async () => carListItem.IsSubscribedToNotifications = await _vehicleSubscriptionCoreService.ToggleVehicleSubscription(carListItem.LicensePlateNumber));
            }

            return carListItems;
        }

        public async Task<IEnumerable<ICarListItem>> SetCarListItemsFavouritedState(IEnumerable<ICarListItem> carListItems)
        {
            if (carListItems == null) return new List<CarListItem>();

            var favouritedCars = await _carListService.GetAllFavouritedCars();

            foreach (var carListItem in carListItems)
            {
                // When the favourites call yields null, every item is marked as not added.
                carListItem.IsAddedToList = favouritedCars?.Any(c => c.LicensePlateNumber == carListItem.LicensePlateNumber) ?? false;
            }

            return carListItems;
        }

        public async Task<IEnumerable<ICarListItem>> SetCarListItemsNotificationsState(IEnumerable<ICarListItem> carListItems)
        {
            if (carListItems == null) return new List<CarListItem>();

            var vehicleSubscriptions = await _vehicleSubscriptionCoreService.GetVehicleSubscriptions();

            foreach (var carListItem in carListItems)
            {
                // A null subscription result marks every item as not subscribed.
                carListItem.IsSubscribedToNotifications = vehicleSubscriptions?.Any(c => c.LicensePlateNumber == carListItem.LicensePlateNumber) ?? false;
            }

            return carListItems;
        }

        public async Task<IEnumerable<ICarListItem>> SetCarListItemsUserComment(IEnumerable<ICarListItem> carListItems)
        {
            if (carListItems == null) return new List<CarListItem>();

            var historyCarList = await _carListService.GetHistoryCarList();

            foreach (var carListItem in carListItems)
            {
                // Items whose plate is not in the history list get an empty comment rather than
                // null.
                carListItem.UserComment = historyCarList?.Cars?.FirstOrDefault(c => c.LicensePlateNumber == carListItem.LicensePlateNumber)?.Comment ?? string.Empty;
            }

            return carListItems;
        }

        public IEnumerable<ICarListItem> SetCarListItemsIsValidLicensePlateNumber(IEnumerable<ICarListItem> carListItems)
        {
            if (carListItems == null)
            {
                return new List<CarListItem>();
            }

            foreach (var carListItem in carListItems)
            {
                // The item's plate is passed to the license plate service and its validity result
                // is stored on the item.
                carListItem.IsValidLicensePlateNumber = _licensePlateService.FormatAndCheckIsValidLicensePlate(carListItem.LicensePlateNumber);
            }

            return carListItems;
        }

        private async Task AddCarToListCommand(ICarListItem carListItem)
        {
            // Only the plate is passed to the add-to-list screen, and the screen's result is not
            // used.
            await _mvxNavigationService.Navigate<AddCarToListViewModel, AddCarToListViewModelParameter, AddCarToListViewModelResult>(new AddCarToListViewModelParameter(carListItem.LicensePlateNumber));
        }

        /// <summary>
        /// Finds the car in up to three steps: the item's own Car, then the cached history list,
        /// then a remote car report fetched under a loading indicator.
        /// </summary>
        private async Task AddCarCommentCommand(ICarListItem carListItem)
        {
            if (carListItem.Car == null)
            {
                var history = await _carListService.GetHistoryCarList();
                carListItem.Car = history?.Cars?.FirstOrDefault(c => c.LicensePlateNumber == carListItem.LicensePlateNumber);
                // The comment is taken from the history entry and becomes null when the plate is
                // not found there.
                carListItem.UserComment = carListItem.Car?.Comment;
            }

            if (carListItem.Car == null)
            {
                try
                {
                    _userDialogService.ShowLoading(Torraria.Core.Localization.Translations.AppResources.Loading);

                    var carReport = await _carService.GetCarReport(carListItem.LicensePlateNumber);

                    // Returning inside the try still runs the finally block, so the indicator is
                    // hidden and no comment screen opens.
                    if (carReport?.Car == null) return;

                    carListItem.Car = carReport.Car;
                    carListItem.UserComment = carReport.Car.Comment;
                    // Adds the fetched car to the history cache, so the history lookup above can
                    // find it on a later call.
                    _carListService.UpdateHistoryCacheWithNewCarSpot(carReport.Car);
                }
                finally
                {
                    _userDialogService.HideLoading();
                }
            }

            // Without a car nothing opens, because the comment screen needs a Car parameter.
            if (carListItem.Car == null) return;

            // The string the comment screen returns replaces UserComment as is.
            string updatedComment = await _mvxNavigationService.Navigate<CarCommentViewModel, Car, string>(carListItem.Car);
            carListItem.UserComment = updatedComment;
        }
    }
}
