/*
 * Shared base for the collapsible sections of a screen, exposing bindable header, cells, login and
 * warning state that raise property-change notifications. Initialize and Refresh both funnel into
 * SetViewCells, which builds the header and the cells at the same time through the abstract
 * GetHeaderCell and GetSectionCells of each subclass. SetSectionCells always updates IsLoggedIn
 * before asking the subclass for its cells, so a subclass can read the login state while building
 * them. The last empty-state cell built through GetEmptyStateCell is kept so subclasses can change
 * its title and subtitle afterwards. The lifecycle, cache-key and payment hooks do nothing here
 * and exist to be overridden.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Extensions;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.Models;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal abstract class MyTorrariaSection : 
        MvxNotifyPropertyChanged,
        IMyTorrariaSection
    {
        private IMyTorrariaSectionHeaderCell _headerCell;

        private IList<IListItem> _sectionCells;

        protected readonly IMvxNavigationService NavigationService;
        protected readonly ITorrariaAccountService TorrariaAccountService;
        protected readonly IUserDialogService UserDialogService;
        protected readonly IConnectivityService ConnectivityService;
        private IAnalyticsService _analyticsService;
        private bool _isLoggedIn;
        /// <summary>
        /// Only the most recent cell from GetEmptyStateCell; SetEmptyStateTitle and
        /// SetEmptyStateSubtitle affect that one cell and do nothing before any has been built.
        /// </summary>
        private MyTorrariaSectionEmptyStateCell _myTorrariaSectionEmptyStateCell;
        private bool _showWarning;

        public abstract Task<IMyTorrariaSectionHeaderCell> GetHeaderCell();
        public abstract Task<IList<IListItem>> GetSectionCells();

        protected abstract string SectionTrackingName { get; }

        public IMyTorrariaSectionHeaderCell HeaderCell
        {
            get => _headerCell;
            set
            {
                // Skips the notification when the value has not changed; the static Equals treats
                // two nulls as equal and never throws on null.
                if (Equals(_headerCell, value))
                    return;

                _headerCell = value;
                RaisePropertyChanged(() => HeaderCell);
            }
        }

        public IList<IListItem> SectionCells
        {
            get => _sectionCells;
            set
            {
                // Lists are compared with Equals, so a freshly built list, as both subclasses
                // return, counts as a change and raises the notification even when it holds the
                // same items.
                if (Equals(SectionCells, value))
                    return;

                _sectionCells = value;
                RaisePropertyChanged(() => SectionCells);
            }
        }

        public IAnalyticsService AnalyticsService
        {
            get => _analyticsService;
            set
            {
                if (Equals(_analyticsService, value))
                    return;

                _analyticsService = value;
                RaisePropertyChanged(() => AnalyticsService);
            }
        }

        public MyTorrariaSection(IMvxNavigationService mvxNavigationService,
                               ITorrariaAccountService torrariaAccountService,
                               IUserDialogService userDialogService,
                               IConnectivityService connectivityService,
                               IAnalyticsService analyticsService)
        {
            NavigationService = mvxNavigationService;
            TorrariaAccountService = torrariaAccountService;
            UserDialogService = userDialogService;
            ConnectivityService = connectivityService;
            AnalyticsService = analyticsService;

            // Built once in the constructor so bindings always see the same command instance.
            LoginCommand = new MvxAsyncCommand(Login);
        }

        public async Task Initialize()
        {
            await SetViewCells();
        }

        /// <summary>
        /// The base ignores refreshCache and simply rebuilds header and cells; subclasses may
        /// override to use it.
        /// </summary>
        public virtual async Task Refresh(bool refreshCache = false)
        {
            await SetViewCells();
        }
        
        protected async Task SetViewCells()
        {
            // Both tasks start before either is awaited, so header and cells are built
            // concurrently; WhenAll completes only when both finish and rethrows if either failed.
            var setHeaderCell = SetHeaderCell();
            var setSectionCells = SetSectionCells();

            await Task.WhenAll(setHeaderCell, setSectionCells);
        }

        protected async Task SetHeaderCell()
        {
            HeaderCell = await GetHeaderCell();
        }

        protected async Task SetSectionCells()
        {
            // Must come first: the login state is set before GetSectionCells runs so the cells can
            // depend on it.
            await SetIsLoggedIn();
            SectionCells = await GetSectionCells();
        }

        public bool IsLoggedIn
        {
            get => _isLoggedIn;
            set
            {
                if (_isLoggedIn == value)
                    return;
                _isLoggedIn = value;
                
                RaisePropertyChanged(() => IsLoggedIn);
            }
        }

        public async Task SetIsLoggedIn()
        {
            IsLoggedIn = await TorrariaAccountService.IsLoggedIn();
        }

        /// <summary>
        /// Creates a new cell on every call and replaces the stored one, so older cells no longer
        /// receive the setter updates.
        /// </summary>
        protected MyTorrariaSectionEmptyStateCell GetEmptyStateCell(string title, string subtitle, string buttonText, IMvxAsyncCommand command)
        {
            _myTorrariaSectionEmptyStateCell = new MyTorrariaSectionEmptyStateCell();
            _myTorrariaSectionEmptyStateCell.SetProperties(title, subtitle, buttonText, command);

            return _myTorrariaSectionEmptyStateCell;
        }

        /// <summary>
        /// Does nothing until a header has been built, for example before Initialize completes.
        /// </summary>
        protected void SetHeaderCellSubtitle(string subTitle)
        {
            if (HeaderCell != null)
            {
                HeaderCell.SubTitle = subTitle;
            }
        }

        protected void SetEmptyStateTitle(string title)
        {
            if (_myTorrariaSectionEmptyStateCell != null)
            {
                _myTorrariaSectionEmptyStateCell.Title = title;
            }
        }

        protected void SetEmptyStateSubtitle(string subTitle)
        {
            if (_myTorrariaSectionEmptyStateCell != null)
            {
                _myTorrariaSectionEmptyStateCell.SubTitle = subTitle;
            }
        }

        public IMvxAsyncCommand LoginCommand { get; }

        private async Task Login()
        {
            await NavigationService.Navigate<SigningViewModel>();
        }

        public bool ShowWarning
        {
            get => _showWarning;
            set
            {
                if (_showWarning == value)
                    return;

                _showWarning = value;
                RaisePropertyChanged(() => ShowWarning);
            }
        }

        /// <summary>
        /// Default ignores every key and returns an already completed task; subclasses choose which
        /// keys trigger a rebuild.
        /// </summary>
        public virtual Task OnCacheKeyUpdated(string key)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Builds a toggle event from the subclass's tracking name; any exception is swallowed so
        /// expanding or collapsing a section never fails because of tracking, and a null analytics
        /// service is skipped.
        /// </summary>
        public void TrackSectionExpansion(bool isExpanded)
        {
            try
            {
                var menuSectionToggledEvent = new MyTorrariaSectionToggledEvent(SectionTrackingName, isExpanded);

                AnalyticsService?.TrackEvent(menuSectionToggledEvent);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empty lifecycle hooks; subclasses override only the ones they need.
        /// </summary>
        public virtual void ViewDestroy()
        {
        }    
        
        public virtual void ViewAppeared()
        {
        }

        public virtual void ViewDisappeared()
        {
        }   

        public virtual void OnPaymentUpdateMessage(PaymentUpdateMessage paymentUpdateMessage)
        {
        }
    }
}
