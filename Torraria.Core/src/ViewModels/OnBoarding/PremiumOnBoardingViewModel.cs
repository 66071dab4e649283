/*
 * Supplies the premium onboarding page: a fixed page id, the premium image, and a localized title
 * and description. It keeps the base action title and command.
 */
using Torraria.Core.Localization.Translations;

namespace Torraria.Core.ViewModels.OnBoarding
{
    public class PremiumOnBoardingViewModel : PageViewModel
    {
        public override string PagedViewId => "PremiumOnBoardingViewModel";
        public override OnboardingImage OnBoardingImage => OnboardingImage.Premium;
        public override string OnBoardingTitle => AppResources.PremiumOnboardingTitle;
        public override string OnBoardingDescription => AppResources.PremiumOnboardingDescription;
    }
}
