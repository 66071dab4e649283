/*
 * Holds the five onboarding page view models, each injected once, and tracks which one the pager
 * shows. The view reports a displayed page through SetCurrentIndex, which turns its type into a
 * position. CurrentIndex then notifies bindings of both itself and PreviousButtonEnabled, which
 * depends on it.
 */
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.OnBoarding
{
    public class OnBoardingPageViewModel : NavigationViewModel
    {
        private int _currentIndex;

        public CarReportOnBoardingViewModel CarReportOnBoardingViewModel { get; }

        public PremiumOnBoardingViewModel PremiumOnBoardingViewModel { get; }

        public MyTorrariaOnBoardingViewModel MyTorrariaOnBoardingViewModel { get; }

        public NotificationsOnBoardingViewModel NotificationsOnBoardingViewModel { get; }
        
        public ParkingOnBoardingViewModel ParkingOnBoardingViewModel { get; }

        public OnBoardingPageViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,
            CarReportOnBoardingViewModel carReportOnBoardingViewModel,
            PremiumOnBoardingViewModel premiumOnBoardingViewModel,
            MyTorrariaOnBoardingViewModel myTorrariaOnBoardingViewModel,
            NotificationsOnBoardingViewModel notificationsOnBoardingViewModel, 
            ParkingOnBoardingViewModel parkingOnBoardingViewModel) : base(mvxLogProvider, mvxNavigationService)
        {
            CarReportOnBoardingViewModel = carReportOnBoardingViewModel;
            PremiumOnBoardingViewModel = premiumOnBoardingViewModel;
            MyTorrariaOnBoardingViewModel = myTorrariaOnBoardingViewModel;
            NotificationsOnBoardingViewModel = notificationsOnBoardingViewModel;
            ParkingOnBoardingViewModel = parkingOnBoardingViewModel;
        }

        /// <summary>
        /// Maps the page type to its position: car report 0, premium 1, my Torraria 2,
        /// notifications 3, parking 4. Any other view model, or null, matches no branch and leaves
        /// the index as it is.
        /// </summary>
        public void SetCurrentIndex(IMvxViewModel mvxPagedViewModel)
        {
            if (mvxPagedViewModel is CarReportOnBoardingViewModel)
            {
                CurrentIndex = 0;
            }
            else if (mvxPagedViewModel is PremiumOnBoardingViewModel)
            {
                CurrentIndex = 1;
            }
            else if (mvxPagedViewModel is MyTorrariaOnBoardingViewModel)
            {
                CurrentIndex = 2;
            }
            else if (mvxPagedViewModel is NotificationsOnBoardingViewModel)
            {
                CurrentIndex = 3;
            }
            else if (mvxPagedViewModel is ParkingOnBoardingViewModel)
            {
                CurrentIndex = 4;
            }
        }

        /// <summary>
        /// Starts at 0, the car report page. A new value also raises PreviousButtonEnabled, because
        /// that property is computed from this one and has no notification of its own.
        /// </summary>
        public int CurrentIndex
        {
            get => _currentIndex;
            set
            {
                if (_currentIndex == value)
                    return;
                if (!Equals(_currentIndex, value))
                {
                    _currentIndex = value;
                    RaisePropertyChanged(() => CurrentIndex);
                    RaisePropertyChanged(() => PreviousButtonEnabled);
                }
            }
        }

        /// <summary>
        /// False only on the first page: for example, index 0 disables the button and indexes 1 to
        /// 4 enable it.
        /// </summary>
        public bool PreviousButtonEnabled => CurrentIndex != 0;
    }
}
