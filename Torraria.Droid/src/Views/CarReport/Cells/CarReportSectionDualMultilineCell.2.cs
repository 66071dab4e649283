/*
 * Shows one report row split into two halves, each with an icon, a label, a value and a tappable
 * container, filled from the paired First and Second properties of an ICarReportSectionDualCell.
 * The constructor passes the layout and view model to the base class, then BindData looks up the
 * views and binds them in one binding set. Icons go through TorrariaIconValueConverter before
 * reaching the image views. Section colours are applied once from the view model's current values
 * rather than through a binding.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.Extensions;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionDualMultilineCell : MvxView<ICarReportSectionDualCell>
    {

        public CarReportSectionDualMultilineCell(Context context, IAttributeSet attrs, ICarReportSectionDualCell carReportSectionDualCell)
            : base(context, attrs, Resource.Layout.cell_car_report_section_dual_multiline, carReportSectionDualCell)
        {
            // BindData runs after the base constructor because it needs the views of the layout
            // passed there and reads ViewModel directly.
            BindData();
        }

        private void BindData()
        {
            var firstIconImage = FindViewById<ImageView>(Resource.Id.MainIcon);
            var firstLabel = FindViewById<TextView>(Resource.Id.MainLabel);
            var firstValue = FindViewById<TextView>(Resource.Id.MainValue);
            var secondIconImage = FindViewById<ImageView>(Resource.Id.SecondIcon);
            var secondLabel = FindViewById<TextView>(Resource.Id.SecondLabel);
            var secondValue = FindViewById<TextView>(Resource.Id.SecondValue);
            // The second container's id is SRelativeLayout, not a Second-prefixed name like the
            // other views.
            var firstCell = FindViewById<RelativeLayout>(Resource.Id.MainRelativeLayout);
            var secondCell = FindViewById<RelativeLayout>(Resource.Id.SRelativeLayout);

            // Both halves share one binding set, so a single Apply activates all eight bindings
            // together.
            var set = this.CreateBindingSet<CarReportSectionDualMultilineCell, ICarReportSectionDualCell>();
            set.Bind(firstIconImage).For("Image").To(vm => vm.FirstIcon).WithConversion<TorrariaIconValueConverter>();
            set.Bind(firstLabel).To(vm => vm.FirstLabel);
            set.Bind(firstValue).To(vm => vm.FirstValue);
            // A tap on a half runs the DescriptionDialogCommand of that half's nested cell model
            // (FirstCell or SecondCell), not a command on the dual cell itself.
            set.Bind(firstCell).For("Click").To(vm => vm.FirstCell.DescriptionDialogCommand);
            set.Bind(secondIconImage).For("Image").To(vm => vm.SecondIcon).WithConversion<TorrariaIconValueConverter>();
            set.Bind(secondLabel).To(vm => vm.SecondLabel);
            set.Bind(secondValue).To(vm => vm.SecondValue);
            set.Bind(secondCell).For("Click").To(vm => vm.SecondCell.DescriptionDialogCommand);
            // Bindings declared above take effect only when Apply runs, so it must come after
            // every Bind call.
            set.Apply();

            // These calls read CarReportSectionType once, so a later change to it on the view
            // model does not recolour the views.
            firstIconImage.SetSectionElementColor(ViewModel.CarReportSectionType);
            firstLabel.SetSectionElementColor(ViewModel.CarReportSectionType);
            firstValue.SetSectionElementColor(ViewModel.CarReportSectionType);
            secondIconImage.SetSectionElementColor(ViewModel.CarReportSectionType);
            secondLabel.SetSectionElementColor(ViewModel.CarReportSectionType);
            secondValue.SetSectionElementColor(ViewModel.CarReportSectionType);
            // The root view is coloured using both the section type and whether the row sits in a
            // premium report.
            this.SetSectionElementColor(ViewModel.CarReportSectionType, ViewModel.IsInPremiumReport);
        }


    }
}
