/*
 * Supplies the my Torraria onboarding page: a fixed page id, its image, and a localized title and
 * description. It keeps the base action title and command.
 */
using Torraria.Core.Localization.Translations;

namespace Torraria.Core.ViewModels.OnBoarding
{
    public class MyTorrariaOnBoardingViewModel : PageViewModel
    {
        public override string PagedViewId => "MyTorrariaOnBoardingViewModel";
        public override OnboardingImage OnBoardingImage => OnboardingImage.MyTorraria;
        public override string OnBoardingTitle => AppResources.MyTorrariaOnboardingTitle;
        public override string OnBoardingDescription => AppResources.MyTorrariaOnboardingDescription;
    }
}
