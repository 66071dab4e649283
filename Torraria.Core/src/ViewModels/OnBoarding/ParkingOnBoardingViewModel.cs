/*
 * Supplies the parking onboarding page: a fixed page id, the parking image, and a localized title
 * and description. It keeps the base action title and command.
 */
using Torraria.Core.Localization.Translations;

namespace Torraria.Core.ViewModels.OnBoarding
{
    public class ParkingOnBoardingViewModel : PageViewModel
    {
        public override string PagedViewId => "ParkingOnBoardingViewModel";
        public override OnboardingImage OnBoardingImage => OnboardingImage.Parking;
        public override string OnBoardingTitle => AppResources.ParkingOnboardingTitle;
        public override string OnBoardingDescription => AppResources.ParkingOnboardingDescription;
    }
}
