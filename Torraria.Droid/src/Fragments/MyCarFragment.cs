/*
 * Plate entry screen for MyCarViewModel. After BaseFragment inflates the layout, focusing the
 * plate field raises its card and shows the keyboard. Losing focus, tapping the search button or
 * the editor action lowers the card and hides the keyboard, and the editor action also runs
 * SearchCarLicensePlateNumberCommand. When the view model changes LicensePlateNumber, the caret
 * moves to the end of the text, and tapping the root view clears the field's focus. OnDestroyView
 * detaches the handlers attached in OnCreateView and clears the plate view references.
 */
using System;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels;
using Torraria.Droid.Animations;
using Torraria.Droid.Extensions;
using MvvmCross.ViewModels;
using static Android.Views.View;

namespace Torraria.Droid.Fragments
{
    public class MyCarFragment : BaseFragment<MyCarViewModel>
    {
        private EditText _numberPlateEditText;
        private RelativeLayout _numberPlateLayout;
        private Button _findLicensePlateButton;

        public override int FragmentLayoutID => Resource.Layout.fragment_mycar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base call sets BaseView, which the lookups below depend on.
            base.OnCreateView(inflater, container, savedInstanceState);
            _numberPlateEditText = BaseView.FindViewById<EditText>(Resource.Id.main_search_plate_edittext);
            _numberPlateLayout = BaseView.FindViewById<RelativeLayout>(Resource.Id.numberPlateLayout);
            _findLicensePlateButton = BaseView.FindViewById<Button>(Resource.Id.bt_search);

            _numberPlateEditText.EditorAction += NumberPlateEditText_EditorAction;
            _numberPlateEditText.FocusChange += NumberPlateEditText_FocusChange;
            _findLicensePlateButton.Click += FindLicensePlateButton_Click;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            
            // A tap on the root view clears focus from the plate field, which lowers the card and
            // hides the keyboard through FocusChange.
            BaseView.Click += View_Click;
            return BaseView;
        }

        private async void NumberPlateEditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // The card is lowered before the search starts. The command is expected to be
            // non-null.
            LicensePlateEditState(false);
            await ViewModel.SearchCarLicensePlateNumberCommand.ExecuteAsync();
        }

        private void NumberPlateEditText_FocusChange(object sender, FocusChangeEventArgs e)
        {
            LicensePlateEditState(e.HasFocus);
        }

        private void FindLicensePlateButton_Click(object sender, System.EventArgs e)
        {
            // Only changes the card and keyboard state. This class does not run a search on this
            // click.
            LicensePlateEditState(false);
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MyCarViewModel.LicensePlateNumber))
            {
                // For example, a new plate "AB123" leaves the caret at 5.
                _numberPlateEditText.SetSelection(_numberPlateEditText.Text.Length);
            }
        }

        private void LicensePlateEditState(bool isActive)
        {
            // true raises the card's elevation and false lowers it. Activity is used without a
            // null check.
            CardAnimation.StartElevationAnimation(Activity, _numberPlateLayout, isActive);

            if (isActive)
                Activity.ShowKeyboard(_numberPlateEditText);
            else
                Activity.HideKeyboard(_numberPlateEditText);
        }

        private void View_Click(object sender, EventArgs e)
        {
            _numberPlateEditText.ClearFocus();
        }

        public override void OnDestroyView()
        {
            try
            {
                // Any exception while detaching is ignored, so the fields below are still cleared
                // and base.OnDestroyView still runs.
                BaseView.Click -= View_Click;
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                _numberPlateEditText.EditorAction -= NumberPlateEditText_EditorAction;
                _numberPlateEditText.FocusChange -= NumberPlateEditText_FocusChange;
            }
            catch (Exception ex)
            {
            }
            _numberPlateEditText = null;
            _numberPlateLayout = null;

            base.OnDestroyView();
        }
    }
}
