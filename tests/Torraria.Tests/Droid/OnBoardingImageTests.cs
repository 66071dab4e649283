using System.Linq;
using MvvmCross.Converters;
using Torraria.Core.ViewModels.OnBoarding;
using Torraria.Droid.Converters;
using Xunit;

namespace Torraria.Tests.Droid
{
    /// <summary>
    /// The onboarding pages' images, converted as their layouts bind them.
    /// </summary>
    public class OnBoardingImageTests
    {
        [Fact]
        public void EveryOnboardingPageHasAnImageOfItsOwn()
        {
            IMvxValueConverter converter = new OnBoardingImageValueConverter();
            var pages = new[] { OnboardingImage.Auto, OnboardingImage.Premium, OnboardingImage.MyTorraria, OnboardingImage.Notifications, OnboardingImage.Parking };

            var images = pages.Select(page => (int)converter.Convert(page, typeof(int), null, null)).ToList();

            Assert.DoesNotContain(0, images);
            Assert.Equal(pages.Length, images.Distinct().Count());
        }
    }
}
