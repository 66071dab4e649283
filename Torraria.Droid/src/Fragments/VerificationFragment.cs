/*
 * Verification-code screen in the main content frame with a toolbar back button. Once the base
 * view exists, the code field's editor action is hooked so that submitting from the keyboard
 * clears focus, hides the keyboard and awaits the view model's verify command. Dispose detaches
 * that handler and drops the field.
 */
using Android.OS;
using Android.Views;
using Android.Widget;

using MvvmCross.Platforms.Android.Presenters.Attributes;

using Torraria.Core.ViewModels;
using Torraria.Droid.Extensions;


namespace Torraria.Droid.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.flatContentFrameLayout, AddToBackStack = true, EnterAnimation = Resource.Animation.mvx_open_in, ExitAnimation = Resource.Animation.mvx_open_out)]
    public class VerificationFragment : BaseFragment<VerificationViewModel>
    {
        #region Fields

        private EditText _verificationCodeEditText;

        #endregion

        #region Properties

        public override int FragmentLayoutID => Resource.Layout.fragment_verification;

        public override bool ShowToolbarBackButton => true;

        #endregion

        #region View methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            SetVerificationCodeEditorActionEvent();

            return BaseView;
        }

        #endregion

        #region Verification code control event

        private void SetVerificationCodeEditorActionEvent()
        {
            // The lookup reads BaseView, so it must follow the base OnCreateView call.
            _verificationCodeEditText = BaseView.FindViewById<EditText>(Resource.Id.verification_verificationCodeEditText);
            _verificationCodeEditText.EditorAction += VerificationCodeInputField_EditorAction;
        }

        /// <summary>
        /// It is async void because it is an event handler. The keyboard is dismissed before the
        /// awaited verify command runs.
        /// </summary>
        private async void VerificationCodeInputField_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            _verificationCodeEditText?.ClearFocus();
            Activity.HideKeyboard(_verificationCodeEditText);

            await ViewModel.VerifyCommand.ExecuteAsync();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Errors while detaching, such as a null field when the view was never created, are
            // ignored so the field is still cleared and base disposal still happens.
            try
            {
                _verificationCodeEditText.EditorAction -= VerificationCodeInputField_EditorAction;
            }
            catch (System.Exception e)
            {
            }

            _verificationCodeEditText = null;

            base.Dispose(disposing);
        }

        #endregion
    }
}
