/*
 * Base classes for the app's view models: one without a navigation parameter, one with a
 * parameter, and one with a parameter and a result. The two generic classes carry the same
 * members: a change-notifying Title, FinishActivityOnClose and IsRefreshing, plus a RefreshCommand
 * that runs FullCacheRefresh. FullCacheRefresh calls the overridable Refresh with refreshCache set
 * to true. They also keep messenger subscription tokens, which are disposed when the view is
 * destroyed. Subclasses override Refresh to load data and call AddSubscriptionToken for each
 * subscription tied to the view's lifetime.
 */
using Torraria.Core.ViewModels.Contracts;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Core.ViewModels
{
    public abstract class ViewModel : ViewModel<object>
    {
        /// <summary>
        /// Accepts and ignores the object parameter, so parameterless subclasses do not have to
        /// implement Prepare themselves.
        /// </summary>
        public override void Prepare(object parameter)
        {
        }
    }

    public abstract class ViewModel<TParameter> : MvvmCross.ViewModels.MvxViewModel<TParameter>, IViewModel
    {
        private string _title;
        private bool _finishActivityOnClose;
        private bool _isRefreshing;
        private List<MvxSubscriptionToken> _subscriptionTokens;

        protected ViewModel()
        {
            RefreshCommand = new MvxAsyncCommand(FullCacheRefresh);
        }

        public string Title
        {
            get => _title;
            set
            {
                // The comparison is ordinal, so a value that differs only in letter case still
                // counts as a change and raises the notification.
                if (string.Equals(_title, value, System.StringComparison.Ordinal)) return;
                _title = value;

                RaisePropertyChanged(() => Title);
            }
        }

        public bool FinishActivityOnClose
        {
            get => _finishActivityOnClose;
            set
            {
                if (_finishActivityOnClose == value) return;
                _finishActivityOnClose = value;

                RaisePropertyChanged(() => FinishActivityOnClose);
            }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                if (_isRefreshing == value) return;
                _isRefreshing = value;
                RaisePropertyChanged(() => IsRefreshing);
            }
        }

        public IMvxAsyncCommand RefreshCommand { get; }

        /// <summary>
        /// Pull-to-refresh entry: forces a cache bypass. IsRefreshing is reset also when Refresh
        /// throws.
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

        protected virtual Task Refresh(bool refreshCache = false)
        {
            // The default is an already completed task, so FullCacheRefresh on a subclass that
            // does not override Refresh only toggles IsRefreshing.
            return Task.FromResult(false);
        }

        protected void AddSubscriptionToken(MvxSubscriptionToken mvxSubscriptionToken)
        {
            // The list is created on first use, and created again if a token is added after
            // ViewDestroy has set it to null.
            _subscriptionTokens ??= new List<MvxSubscriptionToken>();
            _subscriptionTokens.Add(mvxSubscriptionToken);
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Each token is disposed to end its subscription, and the list is dropped so a second
            // ViewDestroy finds nothing to dispose again.
            _subscriptionTokens?.ForEach(st => st.Dispose());
            _subscriptionTokens = null;
            // Token disposal happens before the framework's own ViewDestroy handling.
            base.ViewDestroy(viewFinishing);
        }
    }

    public abstract class ViewModel<TParameter, TResult> : MvvmCross.ViewModels.MvxViewModel<TParameter, TResult>, IViewModel
    {
        private string _title;
        private bool _finishActivityOnClose;
        private bool _isRefreshing;

        private List<MvxSubscriptionToken> _subscriptionTokens;

        protected ViewModel()
        {
            RefreshCommand = new MvxAsyncCommand(FullCacheRefresh);
        }

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, System.StringComparison.Ordinal)) return;
                _title = value;

                RaisePropertyChanged(() => Title);
            }
        }

        public bool FinishActivityOnClose
        {
            get => _finishActivityOnClose;
            set
            {
                if (_finishActivityOnClose == value) return;
                _finishActivityOnClose = value;

                RaisePropertyChanged(() => FinishActivityOnClose);
            }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                if (_isRefreshing == value) return;
                _isRefreshing = value;
                RaisePropertyChanged(() => IsRefreshing);
            }
        }

        public IMvxAsyncCommand RefreshCommand { get; }

        /// <summary>
        /// IsRefreshing is reset also when Refresh throws.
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

        protected virtual Task Refresh(bool refreshCache = false)
        {
            // Same default as in the single-parameter base: a completed task, leaving the actual
            // loading to subclasses.
            return Task.FromResult(false);
        }

        protected void AddSubscriptionToken(MvxSubscriptionToken mvxSubscriptionToken)
        {
            _subscriptionTokens ??= new List<MvxSubscriptionToken>();
            _subscriptionTokens.Add(mvxSubscriptionToken);
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // As in the single-parameter base, tokens are disposed and the list is dropped before
            // the base ViewDestroy runs.
            _subscriptionTokens?.ForEach(st => st.Dispose());
            _subscriptionTokens = null;
            base.ViewDestroy(viewFinishing);
        }
    }
}
