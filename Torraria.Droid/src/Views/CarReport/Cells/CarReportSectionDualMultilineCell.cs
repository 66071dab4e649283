/*
 * Renders a two-column report row like CarReportSectionDualCell, but with multiline text and
 * without the remote-image option. Both halves always bind an icon through
 * TorrariaIconValueConverter, plus a label, a value, and a tap that runs the matching cell's
 * DescriptionDialogCommand. The constructor passes the layout and view model to the base, then
 * BindData binds, applies and colours each element by section type.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using MvvmCross.Binding.BindingContext;
using Torraria.Droid.Extensions;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public sealed class CarReportSectionDualMultilineCell : MvxView<ICarReportSectionDualCell>
    {
        public CarReportSectionDualMultilineCell(Context context, IAttributeSet attrs, ICarReportSectionDualCell carReportSectionMultilineCell)
                                : base(context, attrs, Resource.Layout.CarReportSectionDualMultilineCell, carReportSectionMultilineCell)
        {
            BindData();
        }

        void BindData()
        {
            var firstLayout = FindViewById<RelativeLayout>(Resource.Id.firstMultilineLayout);
            var firstLabel = FindViewById<TextView>(Resource.Id.firstMultilineLabel);
            var firstIcon = FindViewById<ImageView>(Resource.Id.firstIconM);
            var firstValue = FindViewById<TextView>(Resource.Id.firstMultilineValue);

            var secondIcon = FindViewById<ImageView>(Resource.Id.secondIconM);
            var secondLabel = FindViewById<TextView>(Resource.Id.secondMultilineLabel);
            var secondLayout = FindViewById<RelativeLayout>(Resource.Id.secondMultilineLayout);
            var secondValue = FindViewById<TextView>(Resource.Id.secondMultilineValue);

            // The view model type is written out in full but is the same ICarReportSectionDualCell
            // the class is declared with, so this view and CarReportSectionDualCell accept the
            // same view models.
            var set = this.CreateBindingSet<CarReportSectionDualMultilineCell, Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts.ICarReportSectionDualCell>();

            set.Bind(firstIcon).For("Image").To(vm => vm.FirstIcon).WithConversion<TorrariaIconValueConverter>();
            set.Bind(firstLabel).To(vm => vm.FirstLabel);
            set.Bind(firstValue).To(vm => vm.FirstValue);
            // Binds the whole first-half layout rather than just the icon, so a tap anywhere in it
            // runs FirstCell's DescriptionDialogCommand. FirstCell must be non-null for this path
            // to resolve.
            set.Bind(firstLayout).For("Click").To(vm => vm.FirstCell.DescriptionDialogCommand);
            
            set.Bind(secondIcon).For("Image").To(vm => vm.SecondIcon).WithConversion<TorrariaIconValueConverter>();
            set.Bind(secondLabel).To(vm => vm.SecondLabel);
            set.Bind(secondValue).To(vm => vm.SecondValue);
            set.Bind(secondLayout).For("Click").To(vm => vm.SecondCell.DescriptionDialogCommand);

            set.Apply();
            firstIcon.SetSectionElementColor(ViewModel.CarReportSectionType);
            firstLabel.SetSectionElementColor(ViewModel.CarReportSectionType);
            firstValue.SetSectionElementColor(ViewModel.CarReportSectionType);
            secondIcon.SetSectionElementColor(ViewModel.CarReportSectionType);
            secondLabel.SetSectionElementColor(ViewModel.CarReportSectionType);
            secondValue.SetSectionElementColor(ViewModel.CarReportSectionType);
            // The row itself is coloured last, using the premium flag as well as the section type.
            // Like the element calls above, this reads the values once after Apply and is not
            // bound.
            this.SetSectionElementColor(ViewModel.CarReportSectionType, ViewModel.IsInPremiumReport);
        }
    }
}
