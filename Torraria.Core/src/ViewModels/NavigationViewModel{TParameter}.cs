/*
 * Base view model for screens that receive a TParameter on navigation and return no result. It
 * supplies bindable Title, FinishActivityOnClose and IsRefreshing properties, a command that
 * closes the view, and a refresh command that sets IsRefreshing around the overridable Refresh
 * hook. Subclasses register messenger subscription tokens, and ViewDestroy disposes and drops all
 * of them.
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
    /// A Base NavigationViewModel you then specify TParameter type parameters to pass to the view model
    /// </summary>
    public abstract class NavigationViewModel<TParameter> : MvxNavigationViewModel<TParameter>, INavigationViewModel
        where TParameter : class
    {
        protected NavigationViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            // Binds to CloseView, which closes without passing any result.
            CloseViewCommand = new MvxAsyncCommand(CloseView);
            RefreshCommand = new MvxAsyncCommand(FullCacheRefresh);
        }

        #region PublicProperties

        private string _title;

        /// <summary>
        /// It is virtual so subclasses can compute or intercept the title, and a null value is
        /// stored as is.
        /// </summary>
        public virtual string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value)) return;
                _title = value;
                RaisePropertyChanged();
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
        /// Sets IsRefreshing for the whole call and clears it in finally, so the flag resets even
        /// when Refresh throws.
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
        /// The default returns a completed task and does nothing; FullCacheRefresh calls it with
        /// refreshCache true.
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

        #endregion

        #region Lifecycle

        private List<MvxSubscriptionToken> _subscriptionTokens;

        /// <summary>
        /// The list is created lazily, so a view model that never subscribes allocates nothing.
        /// </summary>
        protected void AddSubscriptionToken(MvxSubscriptionToken mvxSubscriptionToken)
        {
            if (_subscriptionTokens == null)
            {
                _subscriptionTokens = new List<MvxSubscriptionToken>();
            }

            _subscriptionTokens.Add(mvxSubscriptionToken);
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Disposing each token ends its messenger subscription, and nulling the list lets a
            // later AddSubscriptionToken start fresh.
            _subscriptionTokens?.ForEach(st => st.Dispose());
            _subscriptionTokens = null;
            base.ViewDestroy(viewFinishing);
        }

        #endregion
    }
}
