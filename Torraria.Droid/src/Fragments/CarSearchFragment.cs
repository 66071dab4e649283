/*
 * Search screen for CarSearchViewModel. After BaseFragment inflates the layout, OnCreateView finds
 * the plate field, its card, the search button, the scroll content and a recent-history list laid
 * out horizontally. Focusing the plate field raises the card and shows the keyboard. Losing focus,
 * the search button and the editor action lower the card and hide the keyboard, and the editor
 * action then runs SearchCarLicensePlateNumberCommand. View-model changes either move the caret to
 * the end of the plate text or flash the error label. OnDestroyView detaches the handlers and
 * clears the view references.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels;
using Torraria.Droid.Extensions;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.ViewModels;
using static Android.Views.View;
using static Java.Util.Jar.Attributes;
using Torraria.Droid.Animations;
using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace Torraria.Droid.Fragments
{
    public class CarSearchFragment : BaseFragment<CarSearchViewModel>
    {
        private EditText _numberPlateEditText;
        private MvxRecyclerView _recentHistoryRecyclerView;
        private RelativeLayout _numberPlateLayout;
        private Button _findLicensePlateButton;
        private RelativeLayout _scrollChildView;

        public override int FragmentLayoutID => Resource.Layout.fragment_search;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Views are looked up in BaseView, which the base call has just set; the base call's
            // return value is ignored.
            _scrollChildView = BaseView.FindViewById<RelativeLayout>(Resource.Id.scrollChildView);
            _numberPlateEditText = BaseView.FindViewById<EditText>(Resource.Id.main_search_plate_edittext);
            _recentHistoryRecyclerView = BaseView.FindViewById<MvxRecyclerView>(Resource.Id.main_search_recent_history_recyleView);
            _numberPlateLayout = BaseView.FindViewById<RelativeLayout>(Resource.Id.numberPlateLayout);
            _findLicensePlateButton = BaseView.FindViewById<Button>(Resource.Id.bt_search);

            _numberPlateEditText.EditorAction += NumberPlateEditText_EditorAction;
            _numberPlateEditText.FocusChange += NumberPlateEditText_FocusChange;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // Taps on the scroll content clear focus from the plate field, which lowers the card
            // through the FocusChange handler.
            _scrollChildView.Click += View_Click;
            _findLicensePlateButton.Click += FindLicensePlateButton_Click;

            SetRecentHistoryRecyclerView();
            return BaseView;
        }

        private void SetRecentHistoryRecyclerView()
        {
            // Horizontal orientation and not reversed, so recent items scroll sideways from the
            // start edge.
            var layoutManager = new LinearLayoutManager(Activity, LinearLayoutManager.Horizontal, false);
            _recentHistoryRecyclerView.SetLayoutManager(layoutManager);
        }

        private async void NumberPlateEditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            LicensePlateEditState(false);
            // Expects SearchCarLicensePlateNumberCommand to be non-null, since there is no null
            // check before the call.
            await ViewModel.SearchCarLicensePlateNumberCommand.ExecuteAsync();
        }

        private void NumberPlateEditText_FocusChange(object sender, FocusChangeEventArgs e)
        {
            LicensePlateEditState(e.HasFocus);
        }

        /// <summary>
        /// Only lowers the card and hides the keyboard. The search itself is not run in this class.
        /// </summary>
        private void FindLicensePlateButton_Click(object sender, System.EventArgs e)
        {
            LicensePlateEditState(false);
        }

        private void View_Click(object sender, System.EventArgs e)
        {
            _numberPlateEditText.ClearFocus();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Clearing focus fires FocusChange with HasFocus false, which lowers the card and
            // hides the keyboard before the screen goes to the background.
            _numberPlateEditText.ClearFocus();
        }

        private void LicensePlateEditState(bool isActive)
        {
            // Uses Activity directly, so it expects the fragment to be attached whenever focus
            // changes.
            CardAnimation.StartElevationAnimation(Activity, _numberPlateLayout, isActive);
            
            if (isActive)
            {
                Activity.ShowKeyboard(_numberPlateEditText);
            }
            else
            {
                Activity.HideKeyboard(_numberPlateEditText);
            }
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.LicensePlateNumber))
            {
                // For example, when the view model sets "AB123", the caret moves to 5.
                _numberPlateEditText.SetSelection(_numberPlateEditText.Text.Length);
            }
            else if (e.PropertyName == nameof(ViewModel.InputErrorText))
            {
                // The label is looked up on every InputErrorText change rather than cached. With
                // BaseView cleared, the lookup yields null.
                var errorLabel = BaseView?.FindViewById<TextView>(Resource.Id.textView7);
                ErrorFlashAnimation.StartAnimation(errorLabel);
            }
        }

        public override void OnDestroyView()
        {
            try
            {
                // Any exception while detaching is ignored, so the references below are still
                // cleared and the base teardown still runs.
                _scrollChildView.Click -= View_Click;
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                _findLicensePlateButton.Click -= FindLicensePlateButton_Click;
                _numberPlateEditText.EditorAction -= NumberPlateEditText_EditorAction;
                _numberPlateEditText.FocusChange -= NumberPlateEditText_FocusChange;
            }
            catch (Exception ex)
            {
            }
            _numberPlateEditText = null;
            _findLicensePlateButton = null;
            _recentHistoryRecyclerView = null;
            _numberPlateLayout = null;
            _scrollChildView = null;

            base.OnDestroyView();
        }
    }
}
