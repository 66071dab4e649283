/*
 * Screen model for a "my details" page that only sets its title from AppResources in Initialize
 * and holds no other state or commands.
 */
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels {
	public class ParkingMyDetailsViewModel : NavigationViewModel {
		public ParkingMyDetailsViewModel (
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService)
            : base(mvxLogProvider, mvxNavigationService) {
		}

        public override async Task Initialize() {
            Title = AppResources.MyDetails;
        }
    }
}
