/*
 * Maps custom report items to four layouts: quick-check sections, plain sections, headers and
 * titles. It tests interfaces in order, and the first match wins. Any other type fails at once.
 */
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace Torraria.Droid.TemplateSelectors
{
    public class CustomReportTemplateSelector : TemplateSelector<ICustomReportListItemModel>
    {
        protected override int SelectItemViewType(ICustomReportListItemModel forItemObject)
        {
            // The quick-check test comes before the plain section test. An item matching both
            // contracts therefore gets the quick-check section layout.
            if (forItemObject is ICustomReportQuickCheckSectionListItemModel)
                return Resource.Layout.cell_customreport_quickcheck_section;
            if (forItemObject is ICustomReportSectionListItemModel)
                return Resource.Layout.cell_customreport_section;
            if (forItemObject is ICustomReportHeaderListItemModel)
                return Resource.Layout.cell_customreport_header;

            if (forItemObject is ICustomReportTitleListItemModel)
                return Resource.Layout.cell_customreport_title;

            // Unmatched items throw NotImplementedException here and do not reach the base's
            // NotSupportedException.
            throw new System.NotImplementedException("CustomReportTemplateSelector does not implement the type provided.");
        }
    }
}
