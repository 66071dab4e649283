/*
 * Supplies the car report onboarding page: a fixed page id, the auto image, and a localized title
 * and description. It keeps the base action title and command.
 */
using Torraria.Core.Localization.Translations;

namespace Torraria.Core.ViewModels.OnBoarding
{
    public class CarReportOnBoardingViewModel : PageViewModel
    {
        public override string PagedViewId => "CarReportOnBoardingViewModel";
        public override OnboardingImage OnBoardingImage => OnboardingImage.Auto;
        public override string OnBoardingTitle => AppResources.CarReportOnboardingTitle;
        public override string OnBoardingDescription => AppResources.CarReportOnboardingDescription;
    }
}
