/*
 * Keeps three values for one vehicle: whether the user follows it, whether it is in the
 * favourites, and its comment. Three async commands change these values. Initialize stores the
 * plate and reads all three values, and the commands and the cache handler reuse that stored
 * plate. The commands pass whatever plate is stored, which is null before Initialize. A messenger
 * subscription made in the constructor rereads the favourite or follow state whenever the car
 * lists or the subscriptions cache is updated elsewhere, and Dispose ends that subscription.
 */
using System.Threading.Tasks;
using Torraria.Core.Services;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.AddCarToLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ViewModels
{
    /// <summary>
    /// Follow, favourite and comment actions for the vehicle with the plate given to Initialize.
    /// The state is reread when the car lists or the vehicle subscriptions change in the cache,
    /// until the instance is disposed.
    /// </summary>
    public class VehicleActionsViewModel : MvxNotifyPropertyChanged, IVehicleActionsViewModel
    {
        private readonly ICarListService _carListService;
        private readonly IVehicleSubscriptionCoreService _vehicleSubscriptionCoreService;
        private readonly ICarCommentCoreService _carCommentCoreService;
        private readonly IMvxNavigationService _mvxNavigationService;
        /// <summary>
        /// Kept in a field because an MvvmCross messenger subscription lasts only while its token
        /// is referenced; Dispose ends it through this token.
        /// </summary>
        private readonly MvxSubscriptionToken _cacheUpdateToken;
        /// <summary>
        /// Null until Initialize runs; the cache handler returns early while it is null.
        /// </summary>
        private string _licensePlateNumber;
        private bool _isSubscribedToNotifications;
        private string _comment;
        private bool _isFavourite;

        public VehicleActionsViewModel(ICarListService carListService,
                                       IVehicleSubscriptionCoreService vehicleSubscriptionCoreService,
                                       ICarCommentCoreService carCommentCoreService,
                                       IMvxNavigationService mvxNavigationService,
                                       IMvxMessenger mvxMessenger)
        {
            _carListService = carListService;
            _vehicleSubscriptionCoreService = vehicleSubscriptionCoreService;
            _carCommentCoreService = carCommentCoreService;
            _mvxNavigationService = mvxNavigationService;

            // The value returned by the toggle becomes the property value directly, so the binding
            // updates without a second read from the service.
            SubscribeToNotificationsCommand = new MvxAsyncCommand(async () =>
                IsSubscribedToNotifications = await _vehicleSubscriptionCoreService.ToggleVehicleSubscription(_licensePlateNumber));
            AddToFavouritesCommand = new MvxAsyncCommand(AddToFavourites);
            // Comment is replaced with whatever AddCarComment returns, so the shown text follows
            // the service's result.
            AddCommentCommand = new MvxAsyncCommand(async () =>
                Comment = await _carCommentCoreService.AddCarComment(_licensePlateNumber));

            // Subscribed before Initialize, so cache messages can arrive while the plate is still
            // null.
            _cacheUpdateToken = mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage);
        }

        public IMvxAsyncCommand SubscribeToNotificationsCommand { get; }

        public IMvxAsyncCommand AddToFavouritesCommand { get; }

        public IMvxAsyncCommand AddCommentCommand { get; }

        public bool IsSubscribedToNotifications
        {
            get => _isSubscribedToNotifications;
            // The setters are private, so only Initialize, the commands and cache messages change
            // these values; SetProperty raises PropertyChanged only when the new value differs.
            private set => SetProperty(ref _isSubscribedToNotifications, value);
        }

        public string Comment
        {
            get => _comment;
            private set => SetProperty(ref _comment, value);
        }

        public bool IsFavourite
        {
            get => _isFavourite;
            private set => SetProperty(ref _isFavourite, value);
        }

        /// <summary>
        /// The plate is stored first because every read below and every later command uses it; the
        /// three reads run one after another, each awaited before the next.
        /// </summary>
        public async Task Initialize(VehicleActionsViewModelParameter parameter)
        {
            _licensePlateNumber = parameter.LicensePlateNumber;

            IsSubscribedToNotifications = await _vehicleSubscriptionCoreService.IsSubscribedToVehicle(_licensePlateNumber);
            IsFavourite = await IsAddedToFavourites();
            Comment = await _carListService.GetCarComment(_licensePlateNumber);
        }

        private async Task AddToFavourites()
        {
            // Waits until the add-to-list screen closes and returns its result.
            var result = await _mvxNavigationService
                .Navigate<AddCarToListViewModel, AddCarToListViewModelParameter, AddCarToListViewModelResult>(
                    new AddCarToListViewModelParameter(_licensePlateNumber));

            // A null result or ListChanged false leaves IsFavourite as it was; only a changed list
            // triggers a new favourite read.
            if (result?.ListChanged ?? false)
            {
                IsFavourite = await IsAddedToFavourites();
            }
        }

        /// <summary>
        /// Builds a Car with only the plate set, which is all the list service's check is given.
        /// </summary>
        private Task<bool> IsAddedToFavourites() =>
            _carListService.CarIsAddedToFavourites(new Car { LicensePlateNumber = _licensePlateNumber });

        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            // Nothing is read before Initialize has given the plate.
            if (_licensePlateNumber == null)
                return;

            // Only these two cache keys are handled; messages for any other key are ignored.
            if (cacheUpdateMessage.CacheKey == Config.CustomCarListsCacheKey)
            {
                // Task.Run starts the read on a thread-pool thread and is not awaited, so the
                // handler returns at once and the property is set later from that thread.
                Task.Run(async () => IsFavourite = await IsAddedToFavourites());
            }
            else if (cacheUpdateMessage.CacheKey == Config.VehicleSubscriptionsCacheKey)
            {
                Task.Run(async () => IsSubscribedToNotifications = await _vehicleSubscriptionCoreService.IsSubscribedToVehicle(_licensePlateNumber));
            }
        }

        public void Dispose()
        {
            // After this, cache messages no longer reach this instance.
            _cacheUpdateToken.Dispose();
        }
    }
}
