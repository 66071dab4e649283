/*
 * Sign-up page in the signing pager. The last-name field's editor action only clears focus and
 * hides the keyboard, running no command. The already-have-an-account button scrolls the parent's
 * pager back to the sign-in page. Handlers are wired in OnCreateView after the base call and
 * detached in Dispose, which also clears the view references.
 */
using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.ViewPager.Widget;

using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Droid.Extensions;


namespace Torraria.Droid.Fragments.AccountUpdates
{
    public class SignUpFragment : BaseFragment<SignUpViewModel>
    {
        #region Fields

        private EditText _lastNameInputField;

        private Button _alreadyHaveAnAccountButton;
        private ViewPager _signingPager;

        #endregion

        #region Properties

        public override int FragmentLayoutID => Resource.Layout.fragment_account_updates_sign_up;

        #endregion

        #region View methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            SetLastNameEditorActionEvent();
            SetNoAccountButtonClickEvent();

            return BaseView;
        }

        #endregion

        #region Last name control event

        private void SetLastNameEditorActionEvent()
        {
            _lastNameInputField = BaseView.FindViewById<EditText>(Resource.Id.account_signUp_lastNameInputField);
            _lastNameInputField.EditorAction += LastNameInputField_EditorAction;
        }

        #endregion

        #region Already have an account button events

        /// <summary>
        /// Whatever its name, this method wires the already-have-an-account button. It reads the
        /// pager from the parent fragment's view, so this page must be a child of the fragment
        /// holding signing_pager.
        /// </summary>
        private void SetNoAccountButtonClickEvent()
        {
            _alreadyHaveAnAccountButton = BaseView.FindViewById<Button>(Resource.Id.account_signUp_alreadyHaveAnAccountButton);

            _signingPager = ParentFragment.View.FindViewById<ViewPager>(Resource.Id.signing_pager);

            _alreadyHaveAnAccountButton.Click += AlreadyHaveAnAccountButton_Click;
        }

        private void AlreadyHaveAnAccountButton_Click(object sender, System.EventArgs e)
        {
            // Index 0 is the sign-in page in the signing screen's page order, and the scroll is
            // animated.
            _signingPager.SetCurrentItem(0, true);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Unlike the sign-in page, no view model command runs here: submitting from this field
        /// only dismisses the keyboard.
        /// </summary>
        private void LastNameInputField_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            _lastNameInputField?.ClearFocus();
            Activity.HideKeyboard(_lastNameInputField);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Exceptions while detaching are ignored so the references below are still cleared and
            // base disposal still runs.
            try
            {
                _alreadyHaveAnAccountButton.Click -= AlreadyHaveAnAccountButton_Click;
                _lastNameInputField.EditorAction -= LastNameInputField_EditorAction;
            }
            catch (System.Exception e)
            {
            }

            _alreadyHaveAnAccountButton = null;
            _signingPager = null;

            _lastNameInputField = null;

            base.Dispose(disposing);
        }

    }
}
