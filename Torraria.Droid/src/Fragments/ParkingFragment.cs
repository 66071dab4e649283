/*
 * Hosts the parking search screen: a map, a parking view that gets drawers from the view model, an
 * address field with a search button, and a predictions panel. OnViewCreated looks up the views,
 * initializes the parking view, and creates the map and requests it asynchronously. It then hooks
 * the map, button, editor, focus and view model events, and OnDestroyView unhooks the same ones.
 * Each fragment lifecycle call is forwarded to the map view, which relies on these calls. A search
 * from the button or the keyboard action hides the keyboard and runs the view model's search
 * command. Focusing the field shows the keyboard and predictions, and a map tap hides both.
 */
using Android.Gms.Maps;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels;
using Torraria.Droid.Extensions;
using Torraria.Droid.Views;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace Torraria.Droid.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out)]
    public class ParkingFragment : BaseFragment<ParkingViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_parking;

        private ImageButton _searchAddressButton;
        private EditText _searchAddressInputField;

        private ParkingView _parkingView;
        private ParkingMapView _parkingMapView;
        private RelativeLayout _parkingSearchPredictionsRelativeLayout;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _searchAddressInputField = BaseView.FindViewById<EditText>(Resource.Id.parking_autocomplete_address_fragment);
            _searchAddressButton = BaseView.FindViewById<ImageButton>(Resource.Id.parking_search_address_button);

            _parkingView = BaseView.FindViewById<ParkingView>(Resource.Id.parkingView);

            _parkingMapView = BaseView.FindViewById<ParkingMapView>(Resource.Id.parking_map);
            _parkingSearchPredictionsRelativeLayout = BaseView.FindViewById<RelativeLayout>(Resource.Id.parking_search_prediction_relative_layout);

            _parkingView.Initialize();

            // The map view gets OnCreate with the saved state before GetMapAsync, and it is passed
            // as its own ready callback, so it receives the map when it is ready.
            _parkingMapView.OnCreate(savedInstanceState);
            _parkingMapView.GetMapAsync(_parkingMapView);

            _parkingMapView.OnMapClicked += OnMapClicked;

            _searchAddressButton.Click += SearchAddressButton_Click;
            _searchAddressInputField.EditorAction += SearchAddressInputField_EditorAction;
            _searchAddressInputField.FocusChange += SearchAddressInputField_FocusChange;

            // The view model subscription moves the caret when the search text changes and adds a
            // drawer whenever DrawerViewModel changes.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnDestroyView()
        {
            // Unhooking runs inside a try whose catch swallows any exception, so teardown still
            // reaches the map's OnDestroy and the base call.
            try
            {
                _parkingMapView.OnMapClicked -= OnMapClicked;

                _searchAddressButton.Click -= SearchAddressButton_Click;
                _searchAddressInputField.EditorAction -= SearchAddressInputField_EditorAction;
                _searchAddressInputField.FocusChange -= SearchAddressInputField_FocusChange;

                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }
            catch (System.Exception)
            {

            }

            // The map is destroyed together with the view. The fields are then nulled, so later
            // calls such as OnDestroy skip the map through their null checks.
            _parkingMapView?.OnDestroy();
            _parkingView = null;
            _parkingMapView = null;
            _searchAddressInputField = null;
            _searchAddressButton = null;

            base.OnDestroyView();
        }

        public override void OnStart()
        {
            base.OnStart();
            _parkingMapView?.OnStart();
        }

        public override void OnResume()
        {
            base.OnResume();
            _parkingMapView?.OnResume();

            if (_parkingMapView != null)
            {
                // IsAppBackgrounded is a flag on the map view: it is set false on resume and true
                // in OnPause.
                _parkingMapView.IsAppBackgrounded = false;
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            // If the field has focus, clearing it fires FocusChange with HasFocus false, which
            // hides the keyboard and the predictions panel.
            _searchAddressInputField.ClearFocus();
            _parkingMapView?.OnPause();

            if (_parkingMapView != null)
            {
                _parkingMapView.IsAppBackgrounded = true;
            }
        }


        public override void OnStop()
        {
            base.OnStop();
            _searchAddressInputField.ClearFocus();
            _parkingMapView?.OnStop();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            _parkingMapView?.OnDestroy();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            _parkingMapView?.OnLowMemory();
        }

        /// <summary>
        /// A tap on the map closes the keyboard and hides the predictions panel.
        /// </summary>
        private void OnMapClicked()
        {
            ShowKeyboard(false);
            ShowSearchPredictionsLayout(false);
        }

        private async void SearchAddressButton_Click(object sender, System.EventArgs e)
        {
            // Hiding the keyboard also clears the field's focus. If the field was focused, the
            // focus handler then hides the predictions panel before the search runs.
            ShowKeyboard(false);
            await Search();
        }

        private void SearchAddressInputField_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            // The keyboard and the predictions panel follow focus together: gaining focus shows
            // both, and losing it hides both.
            ShowKeyboard(e.HasFocus);
            ShowSearchPredictionsLayout(e.HasFocus);
        }

        private async void SearchAddressInputField_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            ShowKeyboard(false);
            await Search();
        }

        /// <summary>
        /// With true, shows the soft keyboard for the address field. With false, clears the field's
        /// focus and then hides the keyboard.
        /// </summary>
        private void ShowKeyboard(bool hasFocus)
        {
            if (hasFocus)
            {
                Activity?.ShowKeyboard(_searchAddressInputField);
            }
            else
            {
                _searchAddressInputField?.ClearFocus();
                Activity.HideKeyboard(_searchAddressInputField);
            }
        }

        private void ShowSearchPredictionsLayout(bool show)
        {
            // Invisible hides the panel but keeps its layout space, unlike Gone.
            _parkingSearchPredictionsRelativeLayout.Visibility = show ? ViewStates.Visible : ViewStates.Invisible;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ParkingViewModel.ParkingSearchText))
            {
                // After the bound search text is replaced, the caret moves to the end of the text.
                // For example, a 12-character address puts the selection at 12.
                _searchAddressInputField.SetSelection(_searchAddressInputField.Text.Length);
            }
            else if (e.PropertyName == nameof(ParkingViewModel.DrawerViewModel))
            {
                // Each change of DrawerViewModel adds a drawer built from the new view model to
                // the parking view.
                _parkingView.AddDrawer(ViewModel.DrawerViewModel);
            }
        }

        private async Task Search()
        {
            // The button and the keyboard search action both come through here and await the view
            // model's search command.
            await ViewModel.SearchParkingSpotsCommand?.ExecuteAsync();
        }
    }
}
