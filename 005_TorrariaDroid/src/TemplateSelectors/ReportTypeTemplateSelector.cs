using Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels.Contracts;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace Torraria.Droid.TemplateSelectors
{
    public class ReportTypeTemplateSelector : TemplateSelector<IReportTypeCell>
    {
        /// <summary>
        /// Passes the view type through unchanged, as the base does.
        /// </summary>
        public override int GetItemLayoutId(int fromViewType)
        {
            return fromViewType;
        }
        protected override int SelectItemViewType(IReportTypeCell forItemObject)
        {
            return Resource.Layout.cell_reporttype;
        }
    }
}
