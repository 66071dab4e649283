/*
 * Maps report option items to layouts by testing interfaces in a fixed order, and the first match
 * wins. Each result is a layout id that also serves as the view type. Unmatched items fall to the
 * base, which throws NotSupportedException.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels.Contracts;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace Torraria.Droid.TemplateSelectors
{
    /// <summary>
    /// The report options list: section headers, report types, notes, custom reports and buttons.
    /// </summary>
    public class ReportTypeTemplateSelector : TemplateSelector<IListItem>
    {
        /// <summary>
        /// Returns the view type unchanged, the same as the inherited base behaviour.
        /// </summary>
        public override int GetItemLayoutId(int fromViewType)
        {
            return fromViewType;
        }
        protected override int SelectItemViewType(IListItem forItemObject)
        {
            if (forItemObject is IHeaderListItem)
                return Resource.Layout.item_header;
            if (forItemObject is ISecondaryTextListItem)
                return Resource.Layout.cell_secondary_text;
            if (forItemObject is ICustomReportCell)
                return Resource.Layout.cell_report_configuration_custom_report;
            if (forItemObject is IButtonCell)
                return Resource.Layout.cell_report_configuration_button;
            // Report types are tested last. An item that also matches an earlier contract, such as
            // IButtonCell, gets that earlier layout instead.
            if (forItemObject is IReportTypeCell)
                return Resource.Layout.cell_reporttype;
            return base.SelectItemViewType(forItemObject);
        }
    }
}
