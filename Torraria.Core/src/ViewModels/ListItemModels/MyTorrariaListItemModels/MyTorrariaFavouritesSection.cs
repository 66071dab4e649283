/*
 * Builds the favourites section from the user's custom car lists. The section has a star header,
 * up to three list cells, a "more" button when there are more than three lists, and a button to
 * create a new list. When the device is offline with no valid cached lists, or when the service
 * returns null or no lists, the section shows only an empty-state cell. That cell's button runs
 * the same create command. Cache-key notifications rebuild the data cells when the lists change,
 * and rebuild the view cells when the language changes. A newly created list is opened straight
 * away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Dto.CarReports;
using Torraria.Services.Caching;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaFavouritesSection : MyTorrariaSection, IMyTorrariaFavouritesSection
    {
        private readonly ICarListService _carListService;
        private readonly ICache _cache;
        private readonly ICustomListService _customListService;
        /// <summary>
        /// Built once in the constructor and shared by the empty-state cell and the "create new
        /// list" button, so both start the same create-and-open flow.
        /// </summary>
        public IMvxAsyncCommand CreateCustomListCommand;

        protected override string SectionTrackingName => "favourites";

        public MyTorrariaFavouritesSection(IMvxNavigationService mvxNavigationService,
            ITorrariaAccountService torrariaAccountService, ICarListService carListService,
            ICache cache, IUserDialogService userDialogService, IConnectivityService connectivityService,
            ICustomListService customListService, IAnalyticsService analyticsService) : base(mvxNavigationService, torrariaAccountService, userDialogService, connectivityService, analyticsService)
        {
            _carListService = carListService ?? throw new ArgumentNullException(nameof(carListService));
            _cache = cache ?? throw new ArgumentNullException(nameof(cache));
            _customListService = customListService;
            CreateCustomListCommand = new MvxAsyncCommand(CreateCustomList);
        }

        /// <summary>
        /// The header is fixed and nothing is awaited; async only wraps the result in a completed
        /// Task.
        /// </summary>
        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            return new MyTorrariaSectionHeaderCell
            {
                Icon = Icon.Star,
                Title = AppResources.Favourites,
                SubTitle = AppResources.AllYourSavedFavourites
            };
        }

        public override async Task<IList<IListItem>> GetSectionCells()
        {
            IList<IListItem> sectionCells = new List<IListItem>();

            // The empty state is chosen here only when both conditions hold. When offline but the
            // custom-lists cache key is still valid, the lists are still requested from the
            // service below.
            if (!ConnectivityService.IsConnected && !_cache.IsValidCache(Config.CustomCarListsCacheKey))
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            IList<CarList>? carLists = await _carListService.GetCustomCarLists();

            // Null and an empty list lead to the same single empty-state cell, and the create
            // button below is not added.
            if (carLists is null or { Count: 0 })
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            // At most three lists get a cell. With five lists, the first three are shown and the
            // "more" button follows. With exactly three, no "more" button is added.
            foreach (CarList carList in carLists.Take(3))
            {
                // Each lambda captures its own loop variable, so every cell opens the list it was
                // built for.
                sectionCells.Add(new MyTorrariaSectionCarListCell(carList, new MvxAsyncCommand(
                    async () => await ViewList(carList))));
            }

            if (carLists.Count > 3)
            {
                sectionCells.Add(
                    new SecondaryButtonCell(AppResources.MoreFavourites,
                        new MvxAsyncCommand(ViewMoreFavourites)));
            }

            // Reuses the add-to-favourites product button cell type, with its text and command
            // replaced for creating a list. It is added after the list cells in every non-empty
            // case.
            var createNewFavouriteListButton =
                new CarReportSectionProductButtonCell(
                    new CarReportProductButtonCell(CarReportCellType.AddToFavouritesButton))
                {
                    ButtonText = AppResources.CreateNewList,
                    ButtonClickCommand = CreateCustomListCommand
                };

            sectionCells.Add(createNewFavouriteListButton);

            return sectionCells;
        }

        private async Task ViewList(CarList carList)
        {
            await NavigationService.Navigate<CarListViewModel, CarList>(carList);
        }

        private async Task ViewMoreFavourites()
        {
            await NavigationService.Navigate<CarListsViewModel>();
        }

        private MyTorrariaSectionEmptyStateCell GetEmptyStateCell()
        {
            return GetEmptyStateCell(AppResources.YouHaveNoFavourites,
                AppResources.MarkYourFavouritesFromACarReport, AppResources.CreateNewList,
                CreateCustomListCommand);
        }

        public override async Task OnCacheKeyUpdated(string e)
        {
            // The two keys are checked independently. A list change rebuilds only the data cells,
            // while a language change rebuilds the view cells so translated texts refresh.
            if (e == Config.CustomCarListsCacheKey)
            {
                await SetSectionCells();
            }

            if (e == Config.CurrentLanguageCacheKey)
            {
                await SetViewCells();
            }
        }

        private async Task CreateCustomList()
        {
            CarList newlist = await _customListService.CreateCustomReport();
            // A null result means no list was created, and nothing is opened.
            if (newlist is null)
            {
                return;
            }

            await ViewList(newlist);
        }
    }
}
