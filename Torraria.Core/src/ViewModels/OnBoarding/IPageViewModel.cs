/*
 * Onboarding page contract extending IViewModel with a read-only OnboardingImage choice, title,
 * description, action title and async action command.
 */
using Torraria.Core.ViewModels.Contracts;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.OnBoarding
{
    public interface IPageViewModel : IViewModel
    {
        OnboardingImage OnBoardingImage { get; }
        string OnBoardingTitle { get; }
        string OnBoardingDescription { get; }
        string OnBoardingActionTitle { get; }
        IMvxAsyncCommand OnBoardingActionCommand { get; }
    }
}
