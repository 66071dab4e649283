/*
 * Presents a licence plate lookup as a dialog over the main activity and keeps the soft keyboard
 * and the plate card's elevation in step with whether the plate field is being edited. Field
 * focus, editor actions, the find and cancel buttons and taps on the background all go through
 * LicensePlateEditState before any command runs. Handlers are attached in OnCreateView and
 * detached, with the view references cleared, in OnDestroyView. When the view model changes the
 * plate number, the caret moves to the end of the text.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torraria.Droid.Animations;
using Torraria.Droid.Extensions;
using Torraria.Droid.Helpers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;

namespace Torraria.Droid.Fragments
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class GetCarReportFragment : BaseDialogFragment<GetCarReportViewModel>
    {
        private View _mainView;
        private EditText _numberPlateEditText;
        private RelativeLayout _numberPlateLayout;
        private Button _findLicensePlateButton;
        private ImageButton _cancelButton;

        public override int FragmentLayoutID => Resource.Layout.GetCarReportFragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base class inflates the layout named by FragmentLayoutID, and every view lookup
            // below searches that view.
            _mainView = base.OnCreateView(inflater, container, savedInstanceState);
            _numberPlateEditText = _mainView.FindViewById<EditText>(Resource.Id.numberPlateEditText);
            _numberPlateLayout = _mainView.FindViewById<RelativeLayout>(Resource.Id.numberPlateLayout);
            _findLicensePlateButton = _mainView.FindViewById<Button>(Resource.Id.findLicensePlateButton);
            _cancelButton = _mainView.FindViewById<ImageButton>(Resource.Id.cancelButton);
            _numberPlateEditText.EditorAction += _numberPlateEditText_EditorAction;
            _numberPlateEditText.FocusChange += _numberPlateEditText_FocusChange;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            _mainView.Click += View_Click;
            _findLicensePlateButton.Click += _findLicensePlateButton_Click;
            _cancelButton.Click += _cancelButton_Click;

            return _mainView;
        }
        /// <summary>
        /// The keyboard is hidden and the card lowered before the await, so this happens even while
        /// the cancel command is still running.
        /// </summary>
        private async void _cancelButton_Click(object sender, EventArgs e)
        {
            LicensePlateEditState(false);
            await ViewModel.CancelCommand.ExecuteAsync();
        }

        /// <summary>
        /// Any editor action from the keyboard starts the search, whatever its action id.
        /// </summary>
        private async void _numberPlateEditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            LicensePlateEditState(false);
            await ViewModel.SearchCarLicensePlateNumberCommand.ExecuteAsync();
        }

        private async void _findLicensePlateButton_Click(object sender, EventArgs e)
        {
            LicensePlateEditState(false);
            await ViewModel.SearchCarLicensePlateNumberCommand?.ExecuteAsync();
        }

        private void _numberPlateEditText_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            LicensePlateEditState(e.HasFocus);
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.LicensePlateNumber))
            {
                // Setting the selection to the text length puts the caret after the last
                // character; with the text "AB12" the caret goes to index 4.
                _numberPlateEditText.SetSelection(_numberPlateEditText.Text.Length);
            }
        }
        /// <summary>
        /// True shows the keyboard for the plate field and false hides it, and in both cases the
        /// card's elevation is animated to match.
        /// </summary>
        private void LicensePlateEditState(bool isActive)
        {
            if (isActive)
            {
                Activity.ShowKeyboard(_numberPlateEditText);
            }
            else
            {
                Activity.HideKeyboard(_numberPlateEditText);
            }
            CardAnimation.StartElevationAnimation(Activity, _numberPlateLayout, isActive);
        }
        private void View_Click(object sender, EventArgs e)
        {
            // Dropping focus raises FocusChange with HasFocus false, which hides the keyboard and
            // lowers the card through LicensePlateEditState.
            _numberPlateEditText.ClearFocus();
        }
        public override void OnPause()
        {
            Activity.HideKeyboard(_numberPlateEditText);
            base.OnPause();
        }

        public override void OnResume()
        {
            // The plate field goes back into edit state each time the dialog returns to the
            // foreground, the counterpart of the keyboard hide in OnPause.
            LicensePlateEditState(true);
            base.OnResume();
        }

        public override void OnDestroyView()
        {
            // Failures during handler removal are swallowed, so the references are still cleared
            // and the base teardown still runs.
            try
            {
                _mainView.Click -= View_Click;
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                _numberPlateEditText.EditorAction -= _numberPlateEditText_EditorAction;
                _numberPlateEditText.FocusChange -= _numberPlateEditText_FocusChange;
                _cancelButton.Click -= _cancelButton_Click;
            }
            catch (Exception)
            {
                // ignored
            }
            _mainView  = null;
            _numberPlateEditText  = null;
            _numberPlateLayout  = null;
            _cancelButton  = null;
            base.OnDestroyView();
        }
    }
}
