/*
 * Maps each OnboardingImage value to an Android drawable resource id, so MvvmCross bindings can
 * show the matching onboarding illustration.
 */
using MvvmCross.Converters;
using Torraria.Core.ViewModels.OnBoarding;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    /// <summary>
    /// Only Convert is overridden, so this class has no mapping from a drawable id back to an enum
    /// value.
    /// </summary>
    public class OnBoardingImageValueConverter : MvxValueConverter<OnboardingImage, int>
    {
        /// <summary>
        /// The result is a resource id, not a drawable, so the bound view property must accept an
        /// int id. Some targets are named differently from their enum value, for example Garages
        /// maps to the scooter repair illustration.
        /// </summary>
        protected override int Convert(OnboardingImage value, Type targetType, object parameter, CultureInfo culture)
        {
            // An enum value without a case throws ArgumentOutOfRangeException during binding. Add
            // a case whenever OnboardingImage grows.
            return value switch
            {
                OnboardingImage.Auto => Resource.Drawable.onboarding_car_report,
                OnboardingImage.Premium => Resource.Drawable.onboarding_premium,
                OnboardingImage.MyTorraria => Resource.Drawable.onboarding_my_torraria,
                OnboardingImage.Parking => Resource.Drawable.onboarding_parking,
                OnboardingImage.Notifications => Resource.Drawable.onboarding_notifications,
                OnboardingImage.Map => Resource.Drawable.technical_illustrations_map,
                OnboardingImage.UnicornAndElf => Resource.Drawable.technical_illustrations_unicorn_and_elf,
                OnboardingImage.Garages => Resource.Drawable.technical_illustrations_scooter_repair,
                OnboardingImage.Skateboarding => Resource.Drawable.Skateboarding,
                _ => throw new ArgumentOutOfRangeException(nameof(value), value, null)
            };
        }
    }
}
