/*
 * Base view model for screens that take no typed navigation parameter, fixing the parameter type
 * to object.
 */
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels
{
    public abstract class NavigationViewModel : NavigationViewModel<object>
    {
        protected NavigationViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService)
            : base(mvxLogProvider, mvxNavigationService)
        {
        }

        /// <summary>
        /// The navigation parameter is ignored.
        /// </summary>
        public override void Prepare(object parameter)
        {
        }
    }
}
