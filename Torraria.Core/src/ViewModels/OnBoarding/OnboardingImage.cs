/*
 * Nine onboarding image choices. Auto, listed first, is the zero default.
 */
namespace Torraria.Core.ViewModels.OnBoarding
{
    public enum OnboardingImage
    {
        Auto,
        Premium,
        MyTorraria,
        Parking,
        Notifications,
        Map,
        UnicornAndElf,
        Garages,
        Skateboarding
    }
}
