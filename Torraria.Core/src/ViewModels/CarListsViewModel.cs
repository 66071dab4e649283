/*
 * Shows the user's custom car lists and lets them open, create or delete a list. Each list becomes
 * a cell that carries its own command to open that list. The cells are rebuilt from the car-list
 * service on initial load and again whenever a cache update message for the custom-lists key
 * arrives. Delete and refresh only call the service; the displayed cells change only through that
 * rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Models.CarLists;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Core.ViewModels
{
    public class CarListsViewModel : NavigationViewModel
    {
        private readonly ICarListService _carListService;
        private readonly ICustomListService _customListService;
        private readonly IUserDialogService _userDialogService;
        private readonly IMvxMessenger _mvxMessenger;

        private IList<IMyTorrariaSectionCarListCell> _carLists;

        public IList<IMyTorrariaSectionCarListCell> CarLists
        {
            get => _carLists;
            set
            {
                if (Equals(CarLists, value))
                    return;

                _carLists = value;
                RaisePropertyChanged(() => CarLists);
            }
        }

        public IMvxAsyncCommand CreateNewListCommand { get; }

        public IMvxAsyncCommand<int> DeleteListCommand { get; }

        public IMvxAsyncCommand<IMyTorrariaSectionCarListCell> DeleteCarListCommand { get; }

        public IMvxAsyncCommand<IMyTorrariaSectionCarListCell> ViewCarListCommand { get; }

        public CarListsViewModel(IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            ICarListService carListService,
            ICustomListService customListService,
            IUserDialogService userDialogService,
            IMvxMessenger mvxMessenger) : base(mvxLogProvider, mvxNavigationService)
        {
            _carListService = carListService;
            _customListService = customListService;
            _userDialogService = userDialogService;
            _mvxMessenger = mvxMessenger;

            ViewCarListCommand = new MvxAsyncCommand<IMyTorrariaSectionCarListCell>(ViewCarList);
            CreateNewListCommand = new MvxAsyncCommand(CreateNewList);
            DeleteCarListCommand = new MvxAsyncCommand<IMyTorrariaSectionCarListCell>(DeleteList);
            DeleteListCommand = new MvxAsyncCommand<int>(DeleteList);

            Title = AppResources.MyFavourites;
        }

        public override async Task Initialize()
        {
            await CreateCarLists();

            // The subscription is made only after the first load finishes, so the first rebuild
            // always comes from Initialize itself.
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        protected override async Task Refresh(bool refreshCache = false)
        {
            // The result is discarded here. CarLists is reassigned only by CreateCarLists, which
            // runs from Initialize and from cache update messages for the custom-lists key.
            await _carListService.GetCustomCarLists(refreshCache);
        }

        private async Task CreateCarLists()
        {
            var response = await _carListService.GetCustomCarLists();

            // A null response sets CarLists to null rather than to an empty list. Each cell's
            // command captures the CarList fetched at build time, so opening a cell this way uses
            // that snapshot.
            CarLists = response?.Select(cl => new MyTorrariaSectionCarListCell(cl, new MvxAsyncCommand(() => ViewList(cl)))).ToList<IMyTorrariaSectionCarListCell>();
        }

        private async Task ViewCarList(IMyTorrariaSectionCarListCell myTorrariaSectionCarListCell)
        {
            // Unlike a cell's own command, this path fetches the list again by the cell's Id
            // before navigating.
            var carList = await _carListService.GetCustomCarList(myTorrariaSectionCarListCell.Id);
            await NavigationService.Navigate<CarListViewModel, CarList>(carList);
        }

        private async Task ViewList(CarList carList)
        {
            await NavigationService.Navigate<CarListViewModel, CarList>(carList);
        }

        private async Task CreateNewList()
        {
            var newlist = await _customListService.CreateCustomReport();
            // A null result means no list was made, so no navigation happens.
            if (newlist == null)
            {
                return;
            }

            await ViewList(newlist);
        }

        private async Task DeleteList(int index)
        {
            // A null CarLists yields null here and the method does nothing. Otherwise the cell at
            // the given position is deleted after confirmation.
            var list = CarLists?.ElementAt(index);
            if (list == null)
            {
                return;
            }

            await DeleteList(list);
        }

        private async Task DeleteList(IMyTorrariaSectionCarListCell list)
        {
            var confirmDialogue = new ConfirmConfig
            {
                Title = AppResources.DeleteList,
                OkText = AppResources.Okay,
                CancelText = AppResources.Cancel,
                Message = string.Format(AppResources.AreYouSureYouWantToDeleteList, list.Title)
            };

            // The list title is placed into the confirmation message. Only a confirmed answer
            // reaches the service call, and the loading indicator is hidden in finally even if the
            // deletion throws.
            var confirmResponse = await _userDialogService.ConfirmAsync(confirmDialogue);

            if (confirmResponse)
            {
                try
                {
                    _userDialogService.ShowLoading(AppResources.Deleting);
                    await _carListService.DeleteCarList(list.Id);
                }
                finally
                {
                    _userDialogService.HideLoading();
                }
            }
        }
        
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            if (cacheUpdateMessage.CacheKey == Config.CustomCarListsCacheKey)
            {
                // The handler itself is synchronous, so the rebuild is started on the thread pool
                // and not awaited. Because of this, CarLists is updated some time after the
                // message is handled.
                _ = Task.Run(async () => await CreateCarLists());
            }
        }
    }
}
