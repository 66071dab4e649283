/*
 * Picks layouts for the total cost of ownership form and its results in one list. Form rows
 * (multi-choice, car, description) get form layouts. Sub-headers reuse the generic header layout
 * and text cells reuse the report text layout. Other report cells go through the shared flat
 * report map, and everything else throws through the base.
 */
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;

namespace Torraria.Droid.TemplateSelectors
{
    public class TcoFormFillTemplateSelector : TemplateSelector<IListItem>
    {
        protected override int SelectItemViewType(IListItem forItemObject)
        {
            if (forItemObject is IMultiChoiceFormInputListItem)
            {
                return Resource.Layout.cell_formmultichoiceinput;
            }

            if (forItemObject is ICarListItem)
            {
                return Resource.Layout.cell_carform;
            }
            if (forItemObject is IDescriptionFormInputListItem)
            {
                return Resource.Layout.cell_formdescriptioninput;
            }

            // The result's sub-headers and cost rows (WriteOff text cells) are not in the flat report map.
            if (forItemObject is ICarReportSectionSubHeaderCell)
            {
                return Resource.Layout.item_header;
            }
            if (forItemObject is ICarReportSectionTextCell)
            {
                return Resource.Layout.cell_carreportsection_text;
            }

            // These two interface checks return before this lookup, so those cells never index the
            // map. Any remaining cell type missing from it throws KeyNotFoundException.
            if (forItemObject is ICarReportSectionCell cell)
            {
                return FlatCarReportTemplateSelector.CarReportCellTypeMap[cell.CarReportCellType];
            }

            return base.SelectItemViewType(forItemObject);
        }
    }
}
