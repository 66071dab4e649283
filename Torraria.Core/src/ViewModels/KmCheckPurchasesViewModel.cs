/*
 * Shows the user's odometer checks as a list and opens one when it is tapped. Refresh builds the
 * list items through KilometerChecksListFactory from the car list and kilometer check services and
 * assigns them to KilometerCheckListItemModels, whose setter raises the change for the view.
 * Initialize loads the list once and then subscribes to CacheUpdateMessage. From then on, an
 * update of the kilometer checks cache key runs another Refresh on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Factories;
using Torraria.Core.ViewModels.KilometerChecks;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Services;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Torraria.Services.Messages;
using Torraria.Settings;
using Torraria.Services.Extensions;

namespace Torraria.Core.ViewModels
{
    public class KmCheckPurchasesViewModel : NavigationViewModel
    {
        private readonly IKilometerCheckService _kilomterCheckService;
        private readonly ICarListService _carListService;
        private readonly IMvxMessenger _mvxMessenger;
        public IList<KilometerCheck> _kilometerChecks;
        private IList<IKilometerCheckListItemModel> _kilometerCheckListItemModels;

        public IList<IKilometerCheckListItemModel> KilometerCheckListItemModels
        {
            get => _kilometerCheckListItemModels;
            set
            {
                // Equals compares list references here, so assigning the same instance raises no
                // change, and a list changed in place would not be redrawn.
                if (Equals(KilometerCheckListItemModels, value))
                    return;

                _kilometerCheckListItemModels = value;
                RaisePropertyChanged(() => KilometerCheckListItemModels);
            }
        }

        public KmCheckPurchasesViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService, IKilometerCheckService kilometerCheckService, ICarListService carListService, IMvxMessenger mvxMessenger)
        : base(mvxLogProvider, mvxNavigationService)
        {
            _kilomterCheckService = kilometerCheckService;
            _carListService = carListService;
            _mvxMessenger = mvxMessenger;
            KilometerCheckSelectedCommand = new MvxAsyncCommand<IKilometerCheckListItemModel>(KilometerCheckSelected);

            Title = Localization.Translations.AppResources.OdometerChecks;
        }

        public override async Task Initialize()
        {
            // The list loads before the subscription is made, so cache updates sent during this
            // first load are not handled here.
            await Refresh();

            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        protected override async Task Refresh(bool refreshCache = false)
        {
            // refreshCache is passed through unchanged; the cache-update path calls Refresh
            // without it, so there it stays false.
            var itemList = await KilometerChecksListFactory.CreateKmCheckListItemModels(_carListService, _kilomterCheckService, refreshCache);
            KilometerCheckListItemModels = itemList;
        }

        public IMvxAsyncCommand<IKilometerCheckListItemModel> KilometerCheckSelectedCommand { get; }
        private async Task KilometerCheckSelected(IKilometerCheckListItemModel kilometerCheckListItemModel)
        {
            // The list item carries only an Id, so the full check is fetched first and handed to
            // KmCheckViewModel through its parameter.
            var kmCheck = await _kilomterCheckService.GetKilometerCheck(kilometerCheckListItemModel.Id);

            await NavigationService.Navigate<KmCheckViewModel, KmCheckViewModelParameter>(new KmCheckViewModelParameter(kmCheck));
        }

        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            if (cacheUpdateMessage.CacheKey == Config.KilometerChecksCacheKey)
            {
                // Task.Run lets the messenger callback return at once; the returned task is not
                // awaited.
                Task.Run(UpdateListAfterCacheUpdate);
            }
        }

        private async Task UpdateListAfterCacheUpdate()
        {
            await Refresh();
        }
    }
}
