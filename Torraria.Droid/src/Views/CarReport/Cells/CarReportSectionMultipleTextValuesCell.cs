/*
 * Builds one car report row showing an icon, a label, the selected text value and a button, all
 * bound to an ICarReportSectionMultipleTextValuesCell model through MvvmCross. The base
 * constructor runs before BindData, which looks up views in the inflated layout and binds them in
 * one set. Unlike the other two cells, it applies no section colouring afterwards.
 */
using Android.Content;
using Android.Widget;
using Android.Util;
using Android.Views;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Extensions;
using Torraria.Droid.Converters;
using System.Linq.Expressions;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionMultipleTextValuesCell : MvxView<ICarReportSectionMultipleTextValuesCell>
    {
        public CarReportSectionMultipleTextValuesCell(Context context, IAttributeSet attrs, ICarReportSectionMultipleTextValuesCell carReportSectionMultipleTextValuesCell) : base(context, attrs, Resource.Layout.cell_carReport_section_multiple_text_values, carReportSectionMultipleTextValuesCell)
        {
            BindData();
        }

        void BindData()
        {
            var imageViewLeadingIcon = FindViewById<ImageView>(Resource.Id.cellCarReportSectionMultipleTextValues_imageView);
            var textViewLabel = FindViewById<TextView>(Resource.Id.cellCarReportSectionMultipleTextValues_label_textView);
            var textViewText = FindViewById<TextView>(Resource.Id.cellCarReportSectionMultipleTextValues_text_textView);
            var buttonSetValues = FindViewById<Button>(Resource.Id.cellCarReportSectionMultipleTextValues_button);
            var linearLayoutCell = FindViewById<LinearLayout>(Resource.Id.linearLayout_cell);

            var bindingSet = this.CreateBindingSet<CarReportSectionMultipleTextValuesCell, ICarReportSectionMultipleTextValuesCell>();

            // The same LeadingIcon value feeds both the image, via TorrariaIconValueConverter, and
            // the custom ViewGoneBinding target, via HasIconValueConverter.
            bindingSet.Bind(imageViewLeadingIcon).For("Image").To(viewModel => viewModel.LeadingIcon).WithConversion<TorrariaIconValueConverter>();
            bindingSet.Bind(imageViewLeadingIcon).For("ViewGoneBinding").To(viewModel => viewModel.LeadingIcon).WithConversion<HasIconValueConverter>();
            bindingSet.Bind(textViewLabel).To(viewModel => viewModel.Label);
            bindingSet.Bind(textViewText).To(viewModel => viewModel.SelectedOption);
            // Only the command is bound on this button, and no binding here sets its text.
            bindingSet.Bind(buttonSetValues).To(viewModel => viewModel.SetMultipleTextValueCommand);
            bindingSet.Bind(linearLayoutCell).For(nameof(linearLayoutCell.Click)).To(viewModel => viewModel.DescriptionDialogCommand);

            // The bindings declared above take effect only once Apply runs.
            bindingSet.Apply();
        }
    }
}
