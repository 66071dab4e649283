/*
 * Declares a notifications list view model that adds nothing to NotificationsViewModel.
 */
using MvvmCross.Logging;
using MvvmCross.Navigation;
using Torraria.Core.Services.Contracts;
using MvvmCross.Plugin.Messenger;
using Torraria.Services.Services.Contracts;

namespace Torraria.Core.ViewModels
{
    public class NotificationsListViewModel : NotificationsViewModel
    {
        /// <summary>
        /// Takes nine services and forwards each one unchanged, in the same order, to the base
        /// constructor, so resolving this type supplies every dependency the base class needs.
        /// </summary>
        public NotificationsListViewModel(IMvxNavigationService mvxNavigationService,
            IMvxLogProvider mvxLogProvider,
            INotificationService notificationService,
            IUserDialogService userDialogService,
            ICarReportNavigationService carReportService,
            IMvxMessenger mvxMessenger,
            ITotalCostOfOwnershipService totalCostOfOwnershipService,
            IKilometerCheckService kilometerCheckService,
            INotificationsCoreService notificationsCoreService) : base(mvxNavigationService,
            mvxLogProvider, notificationService, userDialogService, carReportService, mvxMessenger, totalCostOfOwnershipService, kilometerCheckService, notificationsCoreService)
        {
        }
    }
}
