/*
 * Builds a row cell for a car report section item with an optional leading icon, an optional label
 * and multi-line content. Tapping anywhere in the container runs the item's
 * DescriptionDialogCommand. Bindings drive the icon, text and visibility. Colours are applied once
 * afterwards from CarReportSectionType, and the cell's own colouring also takes IsInPremiumReport.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.Extensions;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionMultilineCell : MvxView<ICarReportSectionMultilineCell>
    {
        public CarReportSectionMultilineCell(
            Context context, 
            IAttributeSet attrs,
            ICarReportSectionMultilineCell carReportSectionMultilineCell) : 
            base(context, attrs, Resource.Layout.CarReportSectionMultilineCell, carReportSectionMultilineCell)
        {
            BindData();
        }

        private void BindData()
        {
            var relativeLayoutCarReportSectionCellContainter = FindViewById<RelativeLayout>(Resource.Id.relativeLayoutCarReportSectionCellContainter);
            var imageViewLeadingIcon = FindViewById<ImageView>(Resource.Id.imageViewLeadingIcon);
            var textViewLabel = FindViewById<TextView>(Resource.Id.textViewLabel);
            var textViewContent = FindViewById<TextView>(Resource.Id.textViewContent);

            var set = this.CreateBindingSet<CarReportSectionMultilineCell, ICarReportSectionMultilineCell>();

            // LeadingIcon feeds two bindings: TorrariaIconValueConverter picks the image, and
            // HasIconValueConverter drives the custom visibility target. One property therefore
            // decides both which icon appears and whether it is shown.
            set.Bind(imageViewLeadingIcon).For("Image").To(vm => vm.LeadingIcon)
                 .WithConversion<TorrariaIconValueConverter>();

            set.Bind(imageViewLeadingIcon).For("ViewGoneBinding").To(vm => vm.LeadingIcon)
                 .WithConversion<HasIconValueConverter>();

            set.Bind(textViewLabel).To(vm => vm.Label);

            // Label is bound twice: once as plain text, and once to a custom target that responds
            // to an empty string.
            set.Bind(textViewLabel).For("GoneIfStringEmptyBinding").To(vm => vm.Label);

            // The content text goes through the custom "Tabbed" target rather than the default
            // text binding.
            set.Bind(textViewContent).For("Tabbed").To(vm => vm.Text);

            // Click is bound on the container rather than on a child view, so a tap anywhere in
            // the row area runs the command.
            set.Bind(relativeLayoutCarReportSectionCellContainter)
                .For("Click")
                .To(vm => vm.DescriptionDialogCommand);

            set.Apply();

            imageViewLeadingIcon.SetSectionElementColor(ViewModel.CarReportSectionType);
            textViewLabel.SetSectionElementColor(ViewModel.CarReportSectionType);
            textViewContent.SetSectionElementColor(ViewModel.CarReportSectionType);
            // The child views get only the section type. The cell's own overload also receives
            // IsInPremiumReport, so its colouring can take the report's premium state into
            // account.
            this.SetSectionElementColor(ViewModel.CarReportSectionType, ViewModel.IsInPremiumReport);
        }
    }
}
