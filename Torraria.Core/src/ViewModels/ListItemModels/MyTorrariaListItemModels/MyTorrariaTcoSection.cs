/*
 * Builds the total-cost-of-ownership section: a header cell and a list of body cells. When offline
 * with no valid cache for the TCO key, or when the factory returns nothing, the body is a single
 * empty-state cell. Otherwise it holds up to three TCO items, a "more" button when there are more
 * than three, and a new-check button. RequestNewTcoCommand drives both the empty state and the
 * new-check button: it asks for a car report and opens the purchase form, first asking for
 * confirmation when the car is not in the premium list. Cache-key notifications rebuild either the
 * section cells or the view cells.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Factories;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels;
using Torraria.Core.ViewModels.TotalCostOfOwnerships;
using Torraria.Core.ViewModels.TotalCostOfOwnershipPurchases;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Dto.CarReports;
using Torraria.Services.Caching;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Torraria.Domain.Models.CarReports.Cells;
using System;
using Torraria.Services.Extensions;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Cells;
using Torraria.Core.ViewModels.ListItemModels.MyCarListItemModels;
using MvvmCross.ViewModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaTcoSection : MyTorrariaSection, IMyTorrariaTcoSection
    {
        /// <summary>
        /// The dialog service is also passed to the base class, and this copy is kept for the
        /// confirmation in RequestNewTco.
        /// </summary>
        private readonly IUserDialogService _userDialogService;
        private readonly ICache _cache;
        private readonly ICarListService _carListService;
        private readonly ITotalCostOfOwnershipService _totalCostOfOwnershipService;

        protected override string SectionTrackingName => "tco";

        public MyTorrariaTcoSection(IMvxNavigationService mvxNavigationService, 
                              ITorrariaAccountService torrariaAccountService,
                              IUserDialogService userDialogService,
                              IConnectivityService connectivityService, 
                              ICache cache,
                              ICarListService carListService,
                              ITotalCostOfOwnershipService totalCostOfOwnershipService,
                              IAnalyticsService analyticsService
                              ) : base(mvxNavigationService, torrariaAccountService, userDialogService, connectivityService, analyticsService)
        {
            _userDialogService = userDialogService;
            _cache = cache;
            _carListService = carListService;
            _totalCostOfOwnershipService = totalCostOfOwnershipService;

            // The command is created once here and shared by the empty-state cell and every
            // new-check button this section builds.
            RequestNewTcoCommand = new MvxAsyncCommand(RequestNewTco);
        }

        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            var headerCell = new MyTorrariaSectionHeaderCell
            {
                Icon = Torraria.Domain.Models.Icon.Toll,
                Title = AppResources.TotalCostOfOwnership,
                SubTitle = AppResources.MyTotalCostOfOwnership
            };

            return headerCell;
        }

        /// <summary>
        /// Builds a fresh list on each call, so the cells from earlier calls are not reused.
        /// </summary>
        public override async Task<IList<IListItem>> GetSectionCells()
        {
            IList<IListItem> sectionCells = new List<IListItem>();

            // Offline alone does not force the empty state. A valid TCO cache entry still lets the
            // factory run below.
            if (!ConnectivityService.IsConnected && !_cache.IsValidCache(Config.TotalCostOfOwnershipsCacheKey))
            {
                sectionCells.Add(GetEmptyStateCell());

                return sectionCells;
            }

            // The false argument is passed straight to the factory together with the car list and
            // TCO services.
            IList<ITotalCostOfOwnershipListItemModel> totalCostOfOwnershipListItems = await TotalCostOfOwnershipsListFactory.CreateTcoListItemModels(_carListService, _totalCostOfOwnershipService, false);

            // Both a null result and an empty list lead to the same empty-state cell.
            if (totalCostOfOwnershipListItems == null || !totalCostOfOwnershipListItems.Any())
            {
                sectionCells.Add(GetEmptyStateCell());

                return sectionCells;
            }

            // At most three items are shown. With five items, the first three are added here and
            // the check below adds the "more" button, because 5 > 3. With exactly three there is
            // no "more" button.
            foreach (var tco in totalCostOfOwnershipListItems.Take(3))
            {
                // The foreach variable is a new binding on each iteration, so every command
                // navigates with its own item.
                tco.SelectedCommand = new MvxAsyncCommand(async () => await TcoSelected(tco));

                sectionCells.Add(tco);
            }

            if(totalCostOfOwnershipListItems.Count > 3)
            {
                sectionCells.Add(new SecondaryButtonCell(AppResources.MoreChecks, new MvxAsyncCommand(ViewMoreTcos)));
            }

            // The new-check button is appended last, after the items and the optional "more"
            // button.
            var newTcoCheck = new CarReportSectionProductButtonCell(new CarReportProductButtonCell(CarReportCellType.TCONew))
            {
                ButtonClickCommand = RequestNewTcoCommand,
                ButtonText = AppResources.NewCheck
            };

            sectionCells.Add(newTcoCheck);

            return sectionCells;
        }

        /// <summary>
        /// Opens the purchase form for an existing check, passing both the plate number and the
        /// item's Id.
        /// </summary>
        private async Task TcoSelected(ITotalCostOfOwnershipListItemModel tco)
        {
            await NavigationService.Navigate<TcoPurchaseFormFillViewModel, TcoPurchaseFormFillViewModelParameter>(new TcoPurchaseFormFillViewModelParameter(tco.LicensePlateNumber, tco.Id));
        }

        private async Task ViewMoreTcos()
        {
            // An empty plate number is passed rather than a specific car.
            await NavigationService.Navigate<TcoPurchasesViewModel, TcoPurchasesViewModelParameter>(new TcoPurchasesViewModelParameter(licensePlateNumber: string.Empty));
        }

        /// <summary>
        /// Shared empty-state cell whose button runs the same new-check command.
        /// </summary>
        private MyTorrariaSectionEmptyStateCell GetEmptyStateCell()
        {
            return GetEmptyStateCell(AppResources.YouHaveNoTotalCostOfOwnerships, AppResources.CreateYourFirstTotalCostOfOwnership, AppResources.NewCheck, RequestNewTcoCommand);
        }

        /// <summary>
        /// A TCO data change rebuilds only the section cells. A language change rebuilds the view
        /// cells so the localized texts are refreshed. Any other key is ignored.
        /// </summary>
        public override async Task OnCacheKeyUpdated(string e)
        {
            if (e == Config.TotalCostOfOwnershipsCacheKey)
            {
                await SetSectionCells();

                return;
            }

            if (e == Config.CurrentLanguageCacheKey)
            {
                await SetViewCells();

                return;
            }
        }

        public IMvxAsyncCommand RequestNewTcoCommand { get; }

        /// <summary>
        /// A null car report from the navigation ends the flow with no further action.
        /// </summary>
        private async Task RequestNewTco()
        {
            var carReport = await NavigationService.Navigate<GetCarReportViewModel, string, Domain.Models.CarReports.CarReport>(null);

            if (carReport != null)
            {
                // Both false flags are passed as given to GetPremiumCarList.
                var myCarList = await _carListService.GetPremiumCarList(false, false);

                // A null list or null Cars collection makes the match false, so the flow goes to
                // the confirmation branch instead of throwing.
                if (myCarList?.Cars?.Any(c => c.LicensePlateNumber == carReport.Car.LicensePlateNumber) ?? false)
                {
                    // Id is null here because this starts a new check rather than opening an
                    // existing one.
                    await NavigationService.Navigate<TcoPurchaseFormFillViewModel, TcoPurchaseFormFillViewModelParameter>(new TcoPurchaseFormFillViewModelParameter(carReport.Car.LicensePlateNumber, null));
                }
                else
                {
                    // Waits one second before the confirmation dialog is shown.
                    await Task.Delay(1000);

                    var confirmConfig = new ConfirmConfig
                    {
                        Title = string.Format(AppResources.NoPremiumReportForVehicle, carReport.Car.LicensePlateNumber.ToDisplayLicensePlateNumber()),
                        Message = AppResources.NewTcoNoPremiumAlert
                    };

                    // Only a confirmed dialog continues to the form. Cancelling ends the flow with
                    // nothing opened.
                    var navigate = await _userDialogService.ConfirmAsync(confirmConfig);

                    if (navigate)
                    {
                        await NavigationService.Navigate<TcoPurchaseFormFillViewModel, TcoPurchaseFormFillViewModelParameter>(new TcoPurchaseFormFillViewModelParameter(carReport.Car.LicensePlateNumber, null));
                    }
                }
            }
        }
    }
}
