/*
 * Shared base for login screens. Prepare copies the LoginModel from the navigation parameter, and
 * the flag properties read from it, returning false until Prepare has run. Finished either closes
 * this screen with a LoggedIn result of true for the caller awaiting it, or opens
 * TabsRootViewModel and then closes this screen.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.Login
{
    public abstract class BaseLoginViewModel : NavigationViewModel<BaseLoginViewModelParameter, BaseLoginViewModelResult>
    {
        private LoginModel _loginModel;

        protected BaseLoginViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService)
            : base (mvxLogProvider, mvxNavigationService)
        {
        }

        public bool ReturnOnCompletion => _loginModel?.ReturnOnCompletion ?? false;

        public bool AllowAlternativeLogin => _loginModel?.AllowAlternativeLogin ?? false;
        
        public bool CanNavBack => _loginModel?.CanNavBack ?? false;

        public override void Prepare(BaseLoginViewModelParameter parameter)
        {
            _loginModel = parameter.LoginModel;
            // Prepare dereferences parameter.LoginModel without a null check, so both the
            // parameter and its LoginModel must be non-null.
            FinishActivityOnClose = parameter.LoginModel.FinishActivityOnClose;
        }

        protected async Task Finished()
        {
            try
            {
                if (ReturnOnCompletion)
                {
                    await NavigationService.Close(this, new BaseLoginViewModelResult(true));
                }
                else
                {
                    // Overrides the value copied from the LoginModel in Prepare, so the close that
                    // follows this navigation always runs with FinishActivityOnClose set to true.
                    FinishActivityOnClose = true;

                    await NavigationService.Navigate<TabsRootViewModel>();

                    // The tabs root navigation is awaited first, so that screen is opened before
                    // this one closes.
                    await NavigationService.Close(this);
                }
            }
            catch (NullReferenceException)
            {
            }
        }
    }

    public class BaseLoginViewModelParameter
    {
        public BaseLoginViewModelParameter(LoginModel loginModel)
        {
            LoginModel = loginModel;
        }

        public LoginModel LoginModel { get; }
    }

    public class BaseLoginViewModelResult
    {
        public BaseLoginViewModelResult(bool loggedIn)
        {
            LoggedIn = loggedIn;
        }

        public bool LoggedIn { get;}
    }

    public class LoginBaseViewModel : ViewModel
    {
    }

    public class LoginModel
    {
        public bool CanNavBack { get; set; }
        public bool AllowAlternativeLogin { get; set; }
        public bool ReturnOnCompletion { get; set; }
        public bool FinishActivityOnClose { get; set; }
    }
}
