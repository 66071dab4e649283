/*
 * Builds one car report row holding a label, an icon and a link button, tied to an
 * ICarReportSectionLinkButtonCell model by MvvmCross bindings. The base constructor runs first, so
 * BindData can look up views and read ViewModel; it then binds the views and tints the cell by
 * section.
 */
using Android.Content;
using Android.Widget;
using Android.Util;
using Android.Views;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using FFImageLoading.Cross;
using Torraria.Droid.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionLinkButtonCell : MvxView<ICarReportSectionLinkButtonCell>
    {
        public CarReportSectionLinkButtonCell(Context context, IAttributeSet attrs, ICarReportSectionLinkButtonCell carReportSectionCellModel) : base(context, attrs, Resource.Layout.cell_carReport_link_button, carReportSectionCellModel)
        {
            BindData();
        }
       
        void BindData()
        {
            var textViewLabel = FindViewById<TextView>(Resource.Id.cellCarReportSectionProductButtonWithLabel_label_textView);
            var buttonButton = FindViewById<Button>(Resource.Id.cellCarReportSectionProductButtonWithLabel_button);
            var imageViewIcon = FindViewById<ImageView>(Resource.Id.cellCarReportSectionProductButtonWithLabel_imageView);
            var layoutCell = FindViewById<LinearLayout>(Resource.Id.linearLayout_cell);

            var bindingSet = this.CreateBindingSet<CarReportSectionLinkButtonCell, ICarReportSectionLinkButtonCell>();
    
            bindingSet.Bind(textViewLabel).To(viewModel => viewModel.Label);
            // Without For, the button binds through its default click target, so a tap runs
            // OpenLinkCommand.
            bindingSet.Bind(buttonButton).To(viewModel => viewModel.OpenLinkCommand);
            bindingSet.Bind(buttonButton).For(v => v.Text).To(viewModel => viewModel.ButtonText);
            bindingSet.Bind(imageViewIcon).For("Image").To(viewModel => viewModel.LeadingIcon).WithConversion<TorrariaIconValueConverter>();
            // LeadingIcon also drives the custom ViewGoneBinding target through
            // HasIconValueConverter, apart from the image binding above.
            bindingSet.Bind(imageViewIcon).For("ViewGoneBinding").To(viewModel => viewModel.LeadingIcon).WithConversion<HasIconValueConverter>();
            // A tap on the row container itself runs DescriptionDialogCommand.
            bindingSet.Bind(layoutCell).For(nameof(layoutCell.Click)).To(viewModel => viewModel.DescriptionDialogCommand);

            bindingSet.Apply();

            // Colours are read once from the current model values and are not bound, so later
            // changes to the section type or the premium flag do not recolour the label or the
            // cell.
            textViewLabel.SetSectionElementColor(ViewModel.CarReportSectionType);
            this.SetSectionElementColor(ViewModel.CarReportSectionType, ViewModel.IsInPremiumReport);
        }
    }
}
