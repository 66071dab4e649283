/*
 * Base view model for a tab page that keeps its own selected state. TabSelected and TabUnSelected
 * ignore repeated calls, flip TabIsSelected, and then run the OnTabSelected or OnTabUnSelected
 * hooks. Only selection logs an analytics event, and that event uses the tab's Title.
 */
using System.Threading.Tasks;
using Torraria.Core.ViewModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Custom;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels
{
    public abstract class TabbedViewModel : NavigationViewModel, ITabbedViewModel
    {
        protected readonly IAnalyticsService AnalyticsService;

        protected TabbedViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IAnalyticsService analyticsService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            AnalyticsService = analyticsService;
        }

        #region Selection

        private bool _tabIsSelected;

        /// <summary>
        /// The setter is private, so only TabSelected and TabUnSelected change it.
        /// </summary>
        protected bool TabIsSelected
        {
            get => _tabIsSelected;
            private set
            {
                if (_tabIsSelected == value) return;
                _tabIsSelected = value;
                RaisePropertyChanged();
            }
        }

        public Task TabSelected()
        {
            // The tab is already selected, so no second analytics event is logged and no hook is
            // called.
            if (TabIsSelected) return Task.FromResult(true);
            TabIsSelected = true;
            // If Title has not been set yet, the event is given null.
            AnalyticsService.TrackEvent(new TabSelectedEvent(Title));
            return OnTabSelected();
        }

        public virtual Task OnTabSelected()
        {
            return Task.FromResult(true);
        }

        public Task TabUnSelected()
        {
            // The tab is already unselected, so there is nothing to do.
            if (!TabIsSelected) return Task.FromResult(true);
            TabIsSelected = false;
            return OnTabUnSelected();
        }

        public virtual Task OnTabUnSelected()
        {
            return Task.FromResult(true);
        }

        #endregion
    }
}
