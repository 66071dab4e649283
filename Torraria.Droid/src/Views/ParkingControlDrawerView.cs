/*
 * Parking control drawer bound to a ParkingDrawerViewModel. The constructor passes the layout
 * resource and view model to the base view, then caches the two layouts that change with parking
 * state and binds each child control to view model commands and texts. The view model's
 * DisplayDrawerParkedState reaches DisplayParkedState through a binding, and that setter shows or
 * hides the time-parked and total-cost layouts. The same flag also drives the start and stop
 * parking buttons through their own bindings.
 */
using Android.Content;
using Android.Util;
using Torraria.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Plugin.Visibility;
using MvvmCross.Platforms.Android.Views;
using Android.Widget;
using MvvmCross.Commands;

namespace Torraria.Droid.Views
{
    public class ParkingControlDrawerView : MvxView<ParkingDrawerViewModel>
    {
        private LinearLayout _timeParkedLayout;
        private LinearLayout _totalCostLayout;
        /// <summary>
        /// Stays false until the binding first pushes DisplayDrawerParkedState.
        /// </summary>
        private bool _displayParkedState = false;

        public bool DisplayParkedState
        {
            get => _displayParkedState;
            set
            {
                // The field is written first because SetCorrectDrawerStateView reads the value
                // back through the property.
                _displayParkedState = value;
                SetCorrectDrawerStateView();
            }
        }

        public ParkingControlDrawerView(Context context, IAttributeSet attrs, ParkingDrawerViewModel viewModel)
            : base(context, attrs, Resource.Layout.control_parking_view, viewModel)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Order matters: applying the binding set can push the view model's flag into
            // DisplayParkedState at once, and that setter needs the layouts found here.
            LoadViewComponents();
            BindData();
        }

        private void LoadViewComponents()
        {
            _timeParkedLayout = FindViewById<LinearLayout>(Resource.Id.timeParkedLayout);
            _totalCostLayout = FindViewById<LinearLayout>(Resource.Id.totalCostLayout);
        }

        private void BindData()
        {
            var widthNoParking = FindViewById<ImageButton>(Resource.Id.widthNoParking);
            var widthParking = FindViewById<ImageButton>(Resource.Id.widthParking);
            var determineRateRL = FindViewById<RelativeLayout>(Resource.Id.determineRateRL);
            var addressLabel = FindViewById<TextView>(Resource.Id.addressLabel);
            var priceRateLabel = FindViewById<TextView>(Resource.Id.priceRateLabel);
            var priceRate = FindViewById<TextView>(Resource.Id.priceRate);
            var totalCostLabel = FindViewById<TextView>(Resource.Id.totalCostLabel);
            var currentTimeParkedLabel = FindViewById<TextView>(Resource.Id.currentTimeParkedLabel);
            var currentTimeParked = FindViewById<TextView>(Resource.Id.currentTimeParked);
            var totalCost = FindViewById<TextView>(Resource.Id.totalCost);
            var areaDescButton = FindViewById<ImageButton>(Resource.Id.areaDescButton);
            var vehicleSelection = FindViewById<LicensePlateSKCanvasView>(Resource.Id.vehicleSelection);

            var set = this.CreateBindingSet<ParkingControlDrawerView, ParkingDrawerViewModel>();
            set.Bind(widthNoParking).For("Click").To(vm => vm.StartParkingCommand);
            // The start and stop buttons are both tied to DisplayDrawerParkedState, but through
            // two different custom binding targets. Which button is visible for a given flag
            // therefore depends on how those targets are registered.
            set.Bind(widthNoParking).For("ViewGoneReversedBinding").To(vm => vm.DisplayDrawerParkedState);
            set.Bind(widthParking).For("Click").To(vm => vm.StopParkingCommand);
            set.Bind(widthParking).For("ViewGoneBinding").To(vm => vm.DisplayDrawerParkedState);
            set.Bind(vehicleSelection).For("Click").To(vm => vm.SelectVehicleCommand);
            set.Bind(addressLabel).To(vm => vm.AddressSelectionLabel);
            set.Bind(priceRateLabel).To(vm => vm.PriceRateLabel);
            set.Bind(priceRate).To(vm => vm.PriceRate);
            set.Bind(currentTimeParkedLabel).To(vm => vm.CurrentTimeParkedLabel);
            set.Bind(totalCostLabel).To(vm => vm.TotalCostLabel);
            set.Bind(currentTimeParked).To(vm => vm.CurrentTimeParked);
            set.Bind(totalCost).To(vm => vm.TotalCost);
            set.Bind(areaDescButton).For("Click").To(vm => vm.OpenAreaDescDialogCommand);
            // This binding uses a name string, unlike the lambda on the next line, so renaming
            // LicensePlateNumber is not caught at compile time.
            set.Bind(vehicleSelection).For("LicensePlateNumber").To(vm => vm.VehicleSelectionLabel);
            set.Bind(vehicleSelection).For(v => v.LicensePlatePlaceholder).To(vm => vm.LicensePlateNumberPlaceholder);
            // Binds this view itself, so the flag reaches SetCorrectDrawerStateView through the
            // property setter.
            set.Bind(this).For(v => v.DisplayParkedState).To(vm => vm.DisplayDrawerParkedState);
            set.Apply();
        }

        private void SetCorrectDrawerStateView()
        {
            // Invisible keeps the time-parked row's space in the layout, while Gone removes the
            // total-cost row's space. When not parked, the drawer shrinks only by that second row.
            _timeParkedLayout.Visibility = DisplayParkedState ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
            _totalCostLayout.Visibility = DisplayParkedState ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
        }
    }
}
