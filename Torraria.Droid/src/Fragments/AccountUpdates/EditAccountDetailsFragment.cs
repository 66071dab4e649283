/*
 * Shows the account-details editor in the main content frame with a toolbar back button, and saves
 * when the last-name field raises its editor action. OnCreateView finds that field and subscribes
 * the handler. The handler clears focus, hides the keyboard and awaits the view model's save
 * command. Dispose unsubscribes and drops the field reference.
 */
using Android.OS;
using Android.Views;
using Android.Widget;

using MvvmCross.Platforms.Android.Presenters.Attributes;

using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Droid.Extensions;


namespace Torraria.Droid.Fragments.AccountUpdates
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.flatContentFrameLayout, AddToBackStack = true, EnterAnimation = Resource.Animation.mvx_open_in, ExitAnimation = Resource.Animation.mvx_open_out)]
    public class EditAccountDetailsFragment : BaseFragment<EditAccountDetailsViewModel>
    {
        #region Fields

        private EditText _lastNameInputField;

        #endregion

        #region Properties

        public override int FragmentLayoutID => Resource.Layout.fragment_edit_account_details;

        public override bool ShowToolbarBackButton => true;

        #endregion

        #region View methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            SetLastNameEditorActionEvent();

            return BaseView;
        }

        #endregion

        #region Last name control event

        private void SetLastNameEditorActionEvent()
        {
            // Looks the field up in this fragment's view by the account_signUp_lastNameInputField
            // id. This reads BaseView, so it must run after the base OnCreateView call.
            _lastNameInputField = BaseView.FindViewById<EditText>(Resource.Id.account_signUp_lastNameInputField);
            _lastNameInputField.EditorAction += LastNameInputField_EditorAction;
        }

        /// <summary>
        /// It is async void because it is an event handler. Focus is cleared and the keyboard
        /// hidden before the save is awaited, so the keyboard is already gone while the command
        /// runs.
        /// </summary>
        private async void LastNameInputField_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            _lastNameInputField?.ClearFocus();
            Activity.HideKeyboard(_lastNameInputField);

            await ViewModel.SaveChangesCommand.ExecuteAsync();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // An exception while unsubscribing, such as a null field when the view was never
            // created, is caught and dropped so the reference is still cleared and base disposal
            // still runs.
            try
            {
                _lastNameInputField.EditorAction -= LastNameInputField_EditorAction;
            }
            catch (System.Exception e)
            {
            }

            _lastNameInputField = null;

            base.Dispose(disposing);
        }

        #endregion
    }
}
