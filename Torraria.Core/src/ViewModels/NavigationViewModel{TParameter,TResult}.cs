/*
 * Base view model for screens that receive a TParameter on navigation and can return a TResult
 * when closed. It provides bindable Title, FinishActivityOnClose and IsRefreshing properties, a
 * close command, and a refresh command that wraps the overridable Refresh hook with the
 * IsRefreshing flag. Messenger subscription tokens registered by subclasses are kept in a list and
 * disposed when the view is destroyed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.ViewModels.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels
{
    /// <summary>
    /// A Base NavigationViewModel you then specify TParameter / TResult type parameters to pass to/from the view model
    /// </summary>
    public abstract class NavigationViewModel<TParameter, TResult> : MvxNavigationViewModel<TParameter, TResult>, INavigationViewModel
        where TParameter : class
        where TResult : class
    {
        protected NavigationViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            // The method group binds to the parameterless CloseView, so this command closes
            // without returning a result.
            CloseViewCommand = new MvxAsyncCommand(CloseView);
            RefreshCommand = new MvxAsyncCommand(FullCacheRefresh);
        }

        #region PublicProperties

        private string _title;
        public string Title
        {
            get => _title;
            set
            {
                // A null value compared with an empty title is not equal, so it is stored as empty
                // and still raises a change.
                if (string.Equals(_title, value)) return;
                _title = value ?? string.Empty;
                RaisePropertyChanged(nameof(Title));
            }
        }

        private bool _finishActivityOnClose;

        public bool FinishActivityOnClose
        {
            get => _finishActivityOnClose;
            set
            {
                if (_finishActivityOnClose == value) return;
                _finishActivityOnClose = value;
                RaisePropertyChanged();
            }
        }

        private bool _isRefreshing;

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                if (_isRefreshing == value) return;
                _isRefreshing = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region Commands

        public IMvxAsyncCommand RefreshCommand { get; }

        /// <summary>
        /// Calls Refresh with refreshCache true, and the finally block clears IsRefreshing even if
        /// Refresh throws, so a bound spinner does not stay on.
        /// </summary>
        public async Task FullCacheRefresh()
        {
            IsRefreshing = true;
            try
            {
                await Refresh(true);
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// The default does nothing and completes at once; subclasses override it with their own
        /// loading.
        /// </summary>
        protected virtual Task Refresh(bool refreshCache = false)
        {
            return Task.FromResult(false);
        }

        public MvxAsyncCommand CloseViewCommand { get; }

        public async Task CloseView()
        {
            await NavigationService.Close(this);
        }

        /// <summary>
        /// The result is handed back through the navigation service to whoever awaited this
        /// navigation.
        /// </summary>
        public async Task CloseView(TResult result)
        {
            await NavigationService.Close(this, result);
        }

        #endregion

        #region Lifecycle

        private List<MvxSubscriptionToken> _subscriptionTokens;

        /// <summary>
        /// The list is created on first use and again after UnSubscribeTokens has cleared it.
        /// </summary>
        protected void AddSubscriptionToken(MvxSubscriptionToken mvxSubscriptionToken)
        {
            if (_subscriptionTokens == null)
            {
                _subscriptionTokens = new List<MvxSubscriptionToken>();
            }

            _subscriptionTokens.Add(mvxSubscriptionToken);
        }

        protected void UnSubscribeTokens()
        {
            _subscriptionTokens?.ForEach(st => st.Dispose());
            _subscriptionTokens = null;
        }


        /// <summary>
        /// Subscriptions are disposed before the base teardown runs.
        /// </summary>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            UnSubscribeTokens();
            base.ViewDestroy(viewFinishing);
        }

        #endregion
    }
}
