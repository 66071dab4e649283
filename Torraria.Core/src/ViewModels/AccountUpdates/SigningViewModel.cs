/*
 * Holds the sign-in and sign-up view models as injected children and gives both of them its own
 * CloseViewCommand as their CloseParentViewCommand, so completing either flow closes this
 * container. The parameter and result types carry no data, and Prepare ignores the parameter.
 */
using Torraria.Domain.Models;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.AccountUpdates
{
    public class SigningViewModel : NavigationViewModel<SigningViewModelParameter, SigningViewModelResult>
    {
        public SignInViewModel SignInViewModel { get; }
        public SignUpViewModel SignUpViewModel { get; }

        public SigningViewModel(IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            SignInViewModel signInViewModel,
            SignUpViewModel signupViewModel) : base(mvxLogProvider, mvxNavigationService)
        {
            SignInViewModel = signInViewModel;
            SignUpViewModel = signupViewModel;

            // Both children receive the same command, so whichever flow finishes first closes this
            // view.
            SignInViewModel.CloseParentViewCommand = CloseViewCommand;
            SignUpViewModel.CloseParentViewCommand = CloseViewCommand;

            Title = string.Empty;
        }

        public override void Prepare(SigningViewModelParameter parameter)
        { }
    }

    public class SigningViewModelParameter
    { }

    public class SigningViewModelResult
    { }
}
