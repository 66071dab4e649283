/*
 * Sign-in page shown inside the signing pager. The email field's editor action hides the keyboard
 * and runs the view model's sign-in command, and the no-account button scrolls the parent's pager
 * to the sign-up page. OnCreateView wires both handlers after the base call; Dispose detaches them
 * and clears the view references.
 */
using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.ViewPager.Widget;

using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Droid.Extensions;


namespace Torraria.Droid.Fragments.AccountUpdates
{
    public class SignInFragment : BaseFragment<SignInViewModel>
    {
        #region Fields

        private ViewPager _signingPager;
        private Button _noAccountButton;

        private EditText _emailAddressInputField;

        #endregion

        #region Properties

        public override int FragmentLayoutID => Resource.Layout.fragment_account_updates_sign_in;

        #endregion

        #region View methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            SetEmailAddressEditorActionEvent();
            SetNoAccountButtonClickEvent();

            return BaseView;
        }

        #endregion

        #region Email control events

        private void SetEmailAddressEditorActionEvent()
        {
            _emailAddressInputField = BaseView.FindViewById<EditText>(Resource.Id.account_signIn_emailAddressInputField);
            _emailAddressInputField.EditorAction += EmailAddressInputField_EditorAction;
        }

        #endregion

        #region No account button click events

        private void SetNoAccountButtonClickEvent()
        {
            _noAccountButton = BaseView.FindViewById<Button>(Resource.Id.account_signIn_noAccountButton);

            // The pager lives in the parent fragment's view, not this one. This page must
            // therefore be created as a child of a fragment whose layout holds signing_pager, as
            // the signing screen's adapter does.
            _signingPager = ParentFragment.View.FindViewById<ViewPager>(Resource.Id.signing_pager);

            _noAccountButton.Click += NoAccountButton_Click;
        }

        private void NoAccountButton_Click(object sender, System.EventArgs e)
        {
            // Index 1 is the sign-up page in the signing screen's page list, and true animates the
            // scroll.
            _signingPager.SetCurrentItem(1, true);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Focus is cleared and the keyboard hidden before the sign-in command is awaited.
        /// </summary>
        private async void EmailAddressInputField_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            _emailAddressInputField?.ClearFocus();
            Activity.HideKeyboard(_emailAddressInputField);

            await ViewModel.SignInCommand.ExecuteAsync();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Unsubscribe errors, for instance from a field left null when OnCreateView never ran,
            // are swallowed so the fields below are still cleared and base disposal still runs.
            try
            {
                _noAccountButton.Click -= NoAccountButton_Click;
                _emailAddressInputField.EditorAction -= EmailAddressInputField_EditorAction;
            }
            catch (System.Exception e)
            {
            }

            _noAccountButton = null;
            _signingPager = null;
            _emailAddressInputField = null;

            base.Dispose(disposing);
        }
    }
}
