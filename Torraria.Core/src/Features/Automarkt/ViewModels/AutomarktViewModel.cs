/*
 * Lists automarkt adverts in a tab, loading them one page at a time and showing the total count.
 * LoadMoreAdverts is the single loading path: a semaphore serializes it, it tracks the last loaded
 * page in _page, and it either replaces the list or appends a page. The first load happens the
 * first time the tab is selected, while refresh and filter-update messages restart from page zero.
 * Sorting uses a lazily built picker whose choice goes to the filter service. Selecting an advert
 * either opens its external link or navigates to the advert screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Core.ViewModels.ViewModels;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Automarkt;
using Torraria.Services.Features.Automarkt.Constants;
using Torraria.Services.Features.Automarkt.EventTracking;
using Torraria.Services.Features.Automarkt.Service;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Messages;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Xamarin.Essentials;

namespace Torraria.Core.Features.Automarkt.ViewModels
{
    public sealed class AutomarktViewModel : TabbedViewModel
    {
        private readonly IAutomarktFilterService _automarktFilterService;
        private readonly IAutomarktService _automarktService;
        private readonly IAutomarktTrackingService _automarktTrackingService;
        private readonly IBrowserService _browserService;
        private readonly IIocService _iocService;
        private readonly ILocalizationService _localizationService;
        private readonly IUserDialogService _userDialogService;
        /// <summary>
        /// Allows one LoadMoreAdverts at a time, so a page request and a restart from page zero
        /// cannot interleave and corrupt _page or the list.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1, 1);
        private MultiChoiceFormInputListItem _orderMultiChoiceInput;
        /// <summary>
        /// Maps each order type's index in AllAsList, stored as a double key, to its translated
        /// label. It is built once, on the first Order call.
        /// </summary>
        private Dictionary<double, string> _orderOptions;
        /// <summary>
        /// Index of the last page loaded. A value of -1 means none, so the next request asks for
        /// page _page + 1 = 0.
        /// </summary>
        private int _page = -1;
        private List<AutomarktAdvertSummaryViewModel> _summaryViewModels;
        private bool _tabHasBeenPressed;

        private string _advertsCount;
        private bool _allAdvertsFilteredOut;
        /// <summary>
        /// Both loading flags start true so the view shows a loading state before the first load or
        /// count request finishes.
        /// </summary>
        private bool _isLoadingCount = true;
        private bool _isLoadingMore = true;

        public AutomarktViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,
            IAnalyticsService analyticsService, IAutomarktService automarktService, IUserDialogService userDialogService,
            IMvxMessenger mvxMessenger, IBrowserService browserService, IIocService iocService,
            IAutomarktFilterService automarktFilterService, ILocalizationService localizationService,
            IAutomarktTrackingService automarktTrackingService) : base(mvxLogProvider, mvxNavigationService,
            analyticsService)
        {
            _automarktService = automarktService;
            _userDialogService = userDialogService;
            _browserService = browserService;
            _iocService = iocService;
            _automarktFilterService = automarktFilterService;
            _localizationService = localizationService;
            _automarktTrackingService = automarktTrackingService;
            AdvertSelectedCommand = new MvxAsyncCommand<AutomarktAdvertSummaryViewModel>(AdvertSelected);
            FilterCommand = new MvxAsyncCommand(Filter);
            OrderCommand = new MvxAsyncCommand(Order);
            // The token is kept through AddSubscriptionToken. A filter change reloads the list
            // from page zero.
            AddSubscriptionToken(mvxMessenger.Subscribe<AutomarktAdvertsFilterUpdatedMessage>(
                OnAutomarktAdvertsFilterUpdatedMessage));
        }

        public IMvxAsyncCommand FilterCommand { get; }

        public override string Title => AppResources.Automarkt;

        public List<AutomarktAdvertSummaryViewModel> AutomarktAdvertSummaryViewModels
        {
            get => _summaryViewModels;

            // Each load assigns a new list instance, so this reference comparison lets the
            // notification fire even when a page was only appended.
            private set
            {
                if (Equals(AutomarktAdvertSummaryViewModels, value))
                    return;
                _summaryViewModels = value;
                RaisePropertyChanged();
            }
        }

        public IMvxAsyncCommand<AutomarktAdvertSummaryViewModel> AdvertSelectedCommand { get; }

        public bool IsLoadingMore
        {
            get => _isLoadingMore;
            private set
            {
                if (_isLoadingMore == value)
                    return;

                _isLoadingMore = value;
                RaisePropertyChanged();
            }
        }

        public string FilterLabel => AppResources.Filter;

        public string ResultsLabel => AppResources.Results;

        public string AdvertsCount
        {
            get => _advertsCount;
            private set
            {
                if (string.Equals(_advertsCount, value, StringComparison.Ordinal)) return;

                _advertsCount = value;
                RaisePropertyChanged();
            }
        }

        public bool IsLoadingCount
        {
            get => _isLoadingCount;

            private set
            {
                if (_isLoadingCount == value) return;

                _isLoadingCount = value;
                RaisePropertyChanged();
            }
        }

        public IMvxAsyncCommand OrderCommand { get; }

        public string EmptyAdvertsLabel => AppResources.AllAdvertsAreFilteredOut;

        public bool AllAdvertsFilteredOut
        {
            get => _allAdvertsFilteredOut;
            private set
            {
                if (_allAdvertsFilteredOut == value)
                    return;

                _allAdvertsFilteredOut = value;
                RaisePropertyChanged();
            }
        }

        private async Task Order()
        {
            // The picker item and options are built on first use and then reused, so the chosen
            // option persists between Order calls.
            if (_orderMultiChoiceInput == null)
            {
                // Example: with three order types the keys are 0, 1 and 2, and each label is the
                // AppResources translation of OrderType_ followed by that order type.
                _orderOptions = AutomarktAdvertisementOrderType.AllAsList.Select((order, index) =>
                    new KeyValuePair<double, string>(index,
                        _localizationService.Translate($"OrderType_{order}", "AppResources"))).ToDictionary(
                    x => x.Key, x => x.Value);

                var currentOrder = _automarktFilterService.GetOrder();
                // The current order's position in AllAsList is the key of its label, so the picker
                // opens with the active order selected.
                var currentOption = _orderOptions[AutomarktAdvertisementOrderType.AllAsList.IndexOf(currentOrder)];

                _orderMultiChoiceInput = new MultiChoiceFormInputListItem(_orderOptions)
                {
                    Title = AppResources.SortBy,
                    SelectedOption = currentOption,
                    IsAnswered = true
                };
                _orderMultiChoiceInput.SetMultipleTextValueCommand = new MvxAsyncCommand(async () =>
                {
                    // A null or empty result means the picker was cancelled or the same option was
                    // picked again, and the order is left unchanged.
                    var newValue = await SetMultipleTextValue(_orderMultiChoiceInput);
                    if (string.IsNullOrEmpty(newValue)) return;

                    // Reverses the label lookup: the first key whose label equals the new value is
                    // the index into AllAsList. If nothing matched, the default pair's key 0 would
                    // select the first order type.
                    var selectedOption = AutomarktAdvertisementOrderType.AllAsList.ElementAt((int) _orderOptions
                        .FirstOrDefault(x => x.Value == newValue).Key);

                    _automarktFilterService.UpdateOrder(selectedOption);
                });
            }

            await _orderMultiChoiceInput.SetMultipleTextValueCommand.ExecuteAsync();
        }

        /// <summary>
        /// Opens the picker with the item's options and current choice, then awaits the item
        /// returned on close. It returns null when nothing came back or the choice is unchanged,
        /// and otherwise stores and returns the new option.
        /// </summary>
        private async Task<string> SetMultipleTextValue(IMultiChoiceFormInputListItem multiChoiceFormInputListItem)
        {
            var selectItem = new SelectItem
            {
                Title = multiChoiceFormInputListItem.Title,
                ConfirmButtontext = AppResources.Okay,
                CancelButtontext = AppResources.Cancel,
                Items = multiChoiceFormInputListItem.Options,
                SelectedItem = multiChoiceFormInputListItem.SelectedOption
            };
            var multiValuePickerResponse =
                await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(selectItem);
            if (multiValuePickerResponse == null ||
                multiValuePickerResponse.SelectedItem == multiChoiceFormInputListItem.SelectedOption)
                return null;

            multiChoiceFormInputListItem.SelectedOption = multiValuePickerResponse.SelectedItem;
            return multiChoiceFormInputListItem.SelectedOption;
        }

        private async Task Filter()
        {
            await NavigationService.Navigate<AutomarktFilterViewModel>();
        }

        /// <summary>
        /// Restarts from page zero with a cache refresh requested from the service.
        /// </summary>
        protected override async Task Refresh(bool refreshCache = false)
        {
            await LoadMoreAdverts(true, true);
        }

        /// <summary>
        /// Loads the next page, or page zero when either flag is set. An early return inside the
        /// try still runs the finally block, which clears the loading flag, recomputes
        /// AllAdvertsFilteredOut and releases the semaphore. That return skips the count and brand
        /// fetch after the block.
        /// </summary>
        public async Task LoadMoreAdverts(bool startFromPageZero, bool refreshCache)
        {
            try
            {
                await _semaphoreSlim.WaitAsync();

                if (!await CanLoadMoreAdverts(startFromPageZero, refreshCache)) return;

                IsLoadingMore = true;
                AllAdvertsFilteredOut = false;
                // Either flag restarts paging: with _page reset to -1, the request below asks for
                // page 0.
                if (startFromPageZero || refreshCache) _page = -1;

                var getAdvertsResult = await _automarktService.GetAutomarktAdvertisements(_page + 1, refreshCache);
                // On failure _page is not advanced, so the next call asks for the same page again,
                // and the existing list is kept.
                if (getAdvertsResult.IsFailure) return;

                // Example: after page 0 (_page = 0), a plain load requests page 1 and, on success,
                // sets _page to 1.
                _page++;
                var advertsSummaryViewModels = getAdvertsResult.Value.Adverts.Select(x =>
                        new AutomarktAdvertSummaryViewModel(x, _iocService.Resolve<IVehicleActionsViewModel>()))
                    .ToList();
                // Each summary's vehicle-actions view model is initialized with its license plate,
                // all concurrently, before the list is published.
                await Task.WhenAll(advertsSummaryViewModels.Select(x =>
                    x.VehicleActionsViewModel.Initialize(new VehicleActionsViewModelParameter(x.LicensePlateNumber))));

                // Appending keeps earlier pages first: the previous items are inserted at index 0,
                // ahead of the new page, giving a new combined list.
                if (!startFromPageZero && !refreshCache && AutomarktAdvertSummaryViewModels != null)
                    advertsSummaryViewModels.InsertRange(0, AutomarktAdvertSummaryViewModels);

                AutomarktAdvertSummaryViewModels = advertsSummaryViewModels;
            }
            finally
            {
                IsLoadingMore = false;
                // True only for a loaded but empty list. A null list, with nothing loaded yet,
                // leaves it false.
                AllAdvertsFilteredOut = AutomarktAdvertSummaryViewModels?.Count == 0;
                _semaphoreSlim.Release();
            }

            // Runs after the semaphore is released, so these fetches do not hold up another load.
            // The brand result is not used here.
            await Task.WhenAll(UpdateAdvertsCount(),
                _automarktService.GetBrandsAndModels(refreshCache));
        }

        /// <summary>
        /// Fresh loads and the very first load are always allowed. Otherwise loading continues only
        /// while fewer adverts are shown than the service's count: 40 shown with a count of 40
        /// stops, while 40 with 55 loads another page. A failed count request blocks loading.
        /// </summary>
        private async Task<bool> CanLoadMoreAdverts(bool startFromPageZero, bool refreshCache)
        {
            if (startFromPageZero || refreshCache || AutomarktAdvertSummaryViewModels == null) return true;

            var getAdvertsCountResult = await _automarktService.GetAutomarktAdvertisementsCount(false);
            if (getAdvertsCountResult.IsFailure) return false;
            return AutomarktAdvertSummaryViewModels?.Count < getAdvertsCountResult.Value.Count;
        }

        private void OnAutomarktAdvertsFilterUpdatedMessage(
            AutomarktAdvertsFilterUpdatedMessage automarktAdvertsFilterUpdatedMessage)
        {
            // Runs on a thread-pool task that is not awaited, so the handler returns at once. The
            // list is emptied first so old results disappear, then it reloads from page zero
            // without requesting a cache refresh.
            Task.Run(async () =>
            {
                // reset
                AutomarktAdvertSummaryViewModels = new List<AutomarktAdvertSummaryViewModel>();
                await LoadMoreAdverts(true, false);
            });
        }

        public async Task UpdateAdvertsCount()
        {
            try
            {
                IsLoadingCount = true;

                var getAdvertsCountResult = await _automarktService.GetAutomarktAdvertisementsCount(false);
                if (getAdvertsCountResult.Success)
                    AdvertsCount = getAdvertsCountResult.Value.Count.ToString("N0", AppResources.Culture);
            }
            finally
            {
                IsLoadingCount = false;
            }
        }

        /// <summary>
        /// Records the view before deciding where to go. Adverts with an external link open in the
        /// external browser, with the indicator hidden first. Others are fetched once before
        /// navigating, and a failed fetch ends without navigating. The finally block hides the
        /// indicator on every path, including exceptions.
        /// </summary>
        private async Task AdvertSelected(AutomarktAdvertSummaryViewModel automarktAdvertSummaryViewModel)
        {
            try
            {
                _userDialogService.ShowLoading(AppResources.Loading);
                await _automarktTrackingService.TrackViewAdvert(new AutomarktEvent(
                    automarktAdvertSummaryViewModel.VehicleId,
                    automarktAdvertSummaryViewModel.LicensePlateNumber,
                    automarktAdvertSummaryViewModel.Supplier
                ));

                if (!string.IsNullOrEmpty(automarktAdvertSummaryViewModel.ExternalLink))
                {
                    _userDialogService.HideLoading();
                    await _browserService.Open(automarktAdvertSummaryViewModel.ExternalLink,
                        BrowserLaunchMode.External);
                    return;
                }

                var getAdvertResult = await _automarktService.GetAutomarktAdvertisement(
                    automarktAdvertSummaryViewModel.VehicleId, false);
                if (getAdvertResult.IsFailure) return;

                await NavigationService.Navigate<AutomarktAdvertViewModel, AutomarktAdvertViewModelParameter>(
                    new AutomarktAdvertViewModelParameter(automarktAdvertSummaryViewModel.VehicleId));
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        public override async Task OnTabSelected()
        {
            // The flag is set before the load is awaited, so selecting the tab again during the
            // first load does not start a second one. Later selections load nothing, and reloading
            // is left to Refresh and filter changes.
            if (_tabHasBeenPressed) return;
            _tabHasBeenPressed = true;
            await LoadMoreAdverts(false, false);
        }
    }
}
