/*
 * Ties one parking history row to its view model as soon as the row is constructed. The base
 * constructor receives the row layout and the view model. BindData then looks up the row's views
 * and binds them to the view model in a single binding set. Total cost, date, start-to-end time
 * and address go to text views, and the plate number goes to a license plate canvas view. A tap
 * anywhere on the row's relative layout runs the parking receipt command. The bindings are set up
 * once, in the constructor, and the row's view model is the binding source.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    /// <summary>
    /// Parking history row built from the parking history cell layout and bound to an
    /// IMyTorrariaSectionParkingHistoryCell view model.
    /// </summary>
    public class MyTorrariaSectionParkingHistoryCell : MvxView<IMyTorrariaSectionParkingHistoryCell>
    {
        public MyTorrariaSectionParkingHistoryCell(Context context, IAttributeSet attrs, IMyTorrariaSectionParkingHistoryCell viewModel)
            : base(context, attrs, Resource.Layout.my_torraria_section_parking_history_cell, viewModel)
        {
            // Binding runs after the base constructor, which is given the layout, so the views
            // looked up here come from that layout.
            BindData();
        }

        private void BindData()
        {
            var parkingHistoryLayout = FindViewById<RelativeLayout>(Resource.Id.myTorrariaSectionParkingHistoryRelativeLayout);
            var costValueTextView = FindViewById<TextView>(Resource.Id.myTorrariaSectionParkingHistoryValue1TextView);
            var licensePlateSkCanvasView = FindViewById<LicensePlateSKCanvasView>(Resource.Id.myTorrariaSectionParkingLicensePlateCanvasView);
            var reserveNumberTextView = FindViewById<TextView>(Resource.Id.myTorrariaSectionParkingHistoryReserveNumberTextView);
            var reserveTimeTextView = FindViewById<TextView>(Resource.Id.myTorrariaSectionParkingHistoryReserveTimeTextView);
            var addressTextView = FindViewById<TextView>(Resource.Id.myTorrariaSectionParkingHistoryAddressTextView);

            var set = this.CreateBindingSet<MyTorrariaSectionParkingHistoryCell, IMyTorrariaSectionParkingHistoryCell>();
            set.Bind(costValueTextView).For(v => v.Text).To(vm => vm.TotalCost);
            set.Bind(licensePlateSkCanvasView).For(v => v.LicensePlateNumber).To(vm => vm.LicensePlateNumber);
            // The view named for the reserve number is bound to the Date property.
            set.Bind(reserveNumberTextView).For(v => v.Text).To(vm => vm.Date);
            set.Bind(reserveTimeTextView).For(v => v.Text).To(vm => vm.StartToEndTime);
            set.Bind(addressTextView).For(v => v.Text).To(vm => vm.Address);
            // BindClick makes the whole row layout clickable and routes each tap to the receipt
            // command.
            set.Bind(parkingHistoryLayout).For(v => v.BindClick()).To(vm => vm.ViewParkingReceiptCommand);
            // Apply activates every binding declared in the set. Without it, none of them take
            // effect.
            set.Apply();
        }
    }
}
