/*
 * Builds one car report row from the energy cell layout and fills it from an
 * ICarReportSectionTextCell model through MvvmCross bindings. The base constructor receives the
 * layout and the model, and only then does BindData run, so the views it looks up already exist
 * and the bindings are made once per cell.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionEnergyCell : MvxView<ICarReportSectionTextCell>
    {
        public CarReportSectionEnergyCell(Context context, IAttributeSet attrs, ICarReportSectionTextCell carReportSectionCellModel) : base(context, attrs, Resource.Layout.car_report_section_energy_cell, carReportSectionCellModel)
        {
            BindData();
        }

        private void BindData()
        {
            var linearLayoutItem = FindViewById<LinearLayout>(Resource.Id.linearLayoutItem);
            var sectionHeaderLabel = FindViewById<TextView>(Resource.Id.sectionHeaderLabel);
            var energyLabelSKCanvasView = FindViewById<EnergyLabelSKCanvasView>(Resource.Id.energyLabelSKCanvasView);
            var sectionValue = FindViewById<TextView>(Resource.Id.sectionValue);

            var set = this.CreateBindingSet<CarReportSectionEnergyCell, ICarReportSectionTextCell>();
            set.Bind(sectionHeaderLabel).To(vm => vm.Label);
            set.Bind(sectionValue).To(vm => vm.Text);
            // The model's Text feeds both the plain value label and the canvas view's EnergyLabel
            // property, so the drawn label and the written text come from one value.
            set.Bind(energyLabelSKCanvasView).For(v => v.EnergyLabel).To(vm => vm.Text);
            // A tap anywhere on the row layout, not just the header, runs
            // DescriptionDialogCommand.
            set.Bind(linearLayoutItem).For("Click").To(vm => vm.DescriptionDialogCommand);
            set.Apply();
        }
    }
}
