/*
 * Inflates the custom report cell layout with its view model as data context, then binds the
 * title, a default label whose visibility follows IsDefaultReport, and a click command onto the
 * inflated views.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    public class MyTorrariaCustomReportCell : MvxView<IMyTorrariaCustomReportCell>
    {
        public MyTorrariaCustomReportCell(Context context, IAttributeSet attrs, IMyTorrariaCustomReportCell viewModel)
            : base(context, attrs, Resource.Layout.cell_my_torraria_custom_report, viewModel)
        {

            // Called after the base constructor has inflated the layout, so the FindViewById
            // lookups can resolve.
            BindData();
        }

        private void BindData()
        {
            var defaultLabel = FindViewById<TextView>(Resource.Id.defaultLabel);
            var customLabel = FindViewById<TextView>(Resource.Id.downloadLabel);
            var linearLayout = FindViewById<RelativeLayout>(Resource.Id.linear_layout_item);

            var set = this.CreateBindingSet<MyTorrariaCustomReportCell, IMyTorrariaCustomReportCell>();
            set.Bind(defaultLabel).To(vm => vm.Title);
            set.Bind(customLabel).To(vm => vm.DefaultLabel);
            // A second binding on the same view: its text comes from DefaultLabel, and its
            // visibility comes from IsDefaultReport through the custom binding name.
            set.Bind(customLabel).For("ViewVisibleBinding").To(vm => vm.IsDefaultReport);
            set.Bind(linearLayout).BindClick(vm => vm.ViewCustomReportCommand);

            // The bindings declared above only take effect once Apply runs.
            set.Apply();
        }
    }
}
