/*
 * Builds one car report row with a label, an icon and a button, bound to an
 * ICarReportSectionProductButtonWithLabelCell model via MvvmCross. It follows the same steps as
 * the link button cell and differs in its layout and in the button running ButtonClickCommand. The
 * base constructor runs first, then BindData looks up views, binds them, applies the set and tints
 * the cell by section.
 */
using Android.Content;
using Android.Widget;
using Android.Util;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Droid.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionProductButtonWithLabelCell : MvxView<ICarReportSectionProductButtonWithLabelCell>
    {
        public CarReportSectionProductButtonWithLabelCell(Context context, IAttributeSet attrs, ICarReportSectionProductButtonWithLabelCell carReportSectionCellModel) : base(context, attrs, Resource.Layout.cell_carReport_section_product_button_with_label, carReportSectionCellModel)
        {
            BindData();
        }

        void BindData()
        {
            var textViewLabel = FindViewById<TextView>(Resource.Id.cellCarReportSectionProductButtonWithLabel_label_textView);
            var buttonButton = FindViewById<Button>(Resource.Id.cellCarReportSectionProductButtonWithLabel_button);
            var imageViewIcon = FindViewById<ImageView>(Resource.Id.cellCarReportSectionProductButtonWithLabel_imageView);
            var layoutCell = FindViewById<LinearLayout>(Resource.Id.linearLayout_cell);

            var bindingSet = this.CreateBindingSet<CarReportSectionProductButtonWithLabelCell, ICarReportSectionProductButtonWithLabelCell>();
    
            bindingSet.Bind(textViewLabel).To(viewModel => viewModel.Label);
            // Without For, the button binds through its default click target, so a tap runs
            // ButtonClickCommand; the next line binds its Text separately.
            bindingSet.Bind(buttonButton).To(viewModel => viewModel.ButtonClickCommand);
            bindingSet.Bind(buttonButton).For(v => v.Text).To(viewModel => viewModel.ButtonText);
            bindingSet.Bind(imageViewIcon).For("Image").To(viewModel => viewModel.LeadingIcon).WithConversion<TorrariaIconValueConverter>();
            bindingSet.Bind(imageViewIcon).For("ViewGoneBinding").To(viewModel => viewModel.LeadingIcon).WithConversion<HasIconValueConverter>();
            // Tapping the row container runs DescriptionDialogCommand.
            bindingSet.Bind(layoutCell).For(nameof(layoutCell.Click)).To(viewModel => viewModel.DescriptionDialogCommand);

            bindingSet.Apply();

            // These calls read ViewModel directly after Apply and are not bound, so later changes
            // to the section type or the premium flag do not recolour the label or the cell.
            textViewLabel.SetSectionElementColor(ViewModel.CarReportSectionType);
            this.SetSectionElementColor(ViewModel.CarReportSectionType, ViewModel.IsInPremiumReport);
        }
    }
}
