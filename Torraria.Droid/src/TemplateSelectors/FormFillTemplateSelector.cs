/*
 * Picks form cell layouts by testing the item against each form input contract in turn, and the
 * first match wins. An item matching several contracts, such as password and text, gets the
 * earlier one. Car rows and description inputs have their own layouts. Report section cells reuse
 * the flat report map, and anything else throws through the base.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;

namespace Torraria.Droid.TemplateSelectors
{
    public class FormFillTemplateSelector : TemplateSelector<IListItem>
    {
        protected override int SelectItemViewType(IListItem forItemObject)
        {
            if (forItemObject is IPasswordFormInputListItem)
                return Resource.Layout.cell_formpasswordinput;
            if (forItemObject is ITextFormInputListItem textFormInput)
            {
                // Text inputs split on DecimalsOnly: true gives the number input layout and false
                // the plain text layout.
                if (textFormInput.DecimalsOnly)
                    return Resource.Layout.cell_formnumberinput;
                else
                    return Resource.Layout.cell_formtextinput;
            }
            if (forItemObject is IDateFormInputListItem)
                return Resource.Layout.cell_formdateinput;
            if (forItemObject is IMultiChoiceFormInputListItem)
                return Resource.Layout.cell_formmultichoiceinput;
            if (forItemObject is IFormButtonListItem)
                return Resource.Layout.cell_formbutton;
            if (forItemObject is ICarListItem)
                return Resource.Layout.cell_carform;
            if (forItemObject is IDescriptionFormInputListItem)
                return Resource.Layout.cell_formdescriptioninput;

            // Section cells index the shared CarReportCellTypeMap. A cell type absent from it
            // throws KeyNotFoundException instead of falling through to the base.
            if (forItemObject is ICarReportSectionCell cell)
                return FlatCarReportTemplateSelector.CarReportCellTypeMap[cell.CarReportCellType];

            return base.SelectItemViewType(forItemObject);
        }
    }
}
