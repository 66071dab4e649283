/*
 * Shows a list of total-cost-of-ownership items, optionally limited to the license plate given in
 * the navigation parameter. Prepare stores that plate before Initialize builds the list through
 * TotalCostOfOwnershipsListFactory. Initialize then subscribes to cache update messages, so the
 * list is rebuilt whenever the TCO cache key changes. Selecting an item opens the purchase form
 * for that item's plate and id. GetTco opens the same form with no id for the filter plate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Factories;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.TotalCostOfOwnerships;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Torraria.Settings;

namespace Torraria.Core.ViewModels.TotalCostOfOwnershipPurchases
{
    public class TcoPurchasesViewModel : NavigationViewModel<TcoPurchasesViewModelParameter>
    {
        #region Fields
        private readonly ITotalCostOfOwnershipService _totalCostOfOwnershipService;
        private readonly ICarListService _carListService;
        private readonly IMvxMessenger _mvxMessenger;

        /// <summary>
        /// Set only in Prepare. A null or empty value means the list is unfiltered, which is what
        /// IsFiltered reports.
        /// </summary>
        private string _filterCarLicensePlateNumber;
        #endregion

        public IList<TotalCostOfOwnership> _totalCostOfOwnerships;
        private IList<ITotalCostOfOwnershipListItemModel> _totalCostOfOwnershipListItems;
        public IList<ITotalCostOfOwnershipListItemModel> TotalCostOfOwnershipListItems
        {
            get => _totalCostOfOwnershipListItems;
            set
            {
                // Assigning the same list again raises no change notification.
                if (Equals(TotalCostOfOwnershipListItems, value)) return;
                _totalCostOfOwnershipListItems = value;
                RaisePropertyChanged(() => TotalCostOfOwnershipListItems);
            }
        }
        public bool IsFiltered => !string.IsNullOrEmpty(_filterCarLicensePlateNumber);

        public string GetTcoLabel => AppResources.GetNewCheck;

        public TcoPurchasesViewModel(
            IMvxLogProvider mvxLogProvider, 
            IMvxNavigationService mvxNavigationService,
            ITotalCostOfOwnershipService totalCostOfOwnershipService,
            ICarListService carListService,
            IMvxMessenger mvxMessenger)
            : base(mvxLogProvider, mvxNavigationService)
        {
            _totalCostOfOwnershipService = totalCostOfOwnershipService;
            _carListService = carListService;
            _mvxMessenger = mvxMessenger;
            TotalCostOfOwnershipSelectedCommand = 
                new MvxAsyncCommand<TotalCostOfOwnershipListItemModel>(TotalCostOfOwnershipSelected);

            Title = AppResources.TotalCostOfOwnership;
            GetTcoCommand = new MvxAsyncCommand(GetTco);
        }

        public override void Prepare(TcoPurchasesViewModelParameter parameter)
        {
            _filterCarLicensePlateNumber = parameter.LicensePlateNumber;
        }

        public override async Task Initialize()
        {
            // The first load reuses cached data (refreshCache is false). The message subscription
            // is added only after this load completes.
            await Refresh(false);
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        protected override async Task Refresh(bool refreshCache = false)
        {
            TotalCostOfOwnershipListItems =
                await TotalCostOfOwnershipsListFactory.CreateTcoListItemModels(
                    _carListService,
                    _totalCostOfOwnershipService,
                    refreshCache,
                    _filterCarLicensePlateNumber);
        }

        #region TotalCostOfOwnership detail
        public IMvxAsyncCommand<TotalCostOfOwnershipListItemModel> TotalCostOfOwnershipSelectedCommand { get; }
        /// <summary>
        /// The command's parameter is the concrete TotalCostOfOwnershipListItemModel, while the
        /// bound list is typed by its interface.
        /// </summary>
        private async Task TotalCostOfOwnershipSelected(TotalCostOfOwnershipListItemModel totalCostOfOwnershipListItemModel)
        {
            await NavigationService.Navigate<TcoPurchaseFormFillViewModel, TcoPurchaseFormFillViewModelParameter>(
                new TcoPurchaseFormFillViewModelParameter(
                    totalCostOfOwnershipListItemModel.LicensePlateNumber,
                    totalCostOfOwnershipListItemModel.Id));
        }
        #endregion

        #region GetTco
        public IMvxAsyncCommand GetTcoCommand { get; }
        public async Task GetTco()
        {
            // Passing null for the id, unlike the selection path, opens the form without an
            // existing record. When no filter is set, the plate sent is null or empty.
            await NavigationService.Navigate<TcoPurchaseFormFillViewModel, TcoPurchaseFormFillViewModelParameter>(
                new TcoPurchaseFormFillViewModelParameter(_filterCarLicensePlateNumber, null));
        }
        #endregion
        
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            // Messages for any other cache key are ignored.
            if (cacheUpdateMessage.CacheKey == Config.TotalCostOfOwnershipsCacheKey)
            {
                // The refresh is started on a pool thread and not awaited, so the handler returns
                // at once. It reads the cache again rather than forcing a reload.
                Task.Run(async () =>
                {
                    await Refresh(false);
                });
            }
        }
    }

    public class TcoPurchasesViewModelParameter
    {
        /// <summary>
        /// The empty-string default yields an unfiltered list, because IsFiltered treats empty the
        /// same as null.
        /// </summary>
        public TcoPurchasesViewModelParameter(string licensePlateNumber = "")
        {
            LicensePlateNumber = licensePlateNumber;
        }
        public string LicensePlateNumber { get; }
    }
}
