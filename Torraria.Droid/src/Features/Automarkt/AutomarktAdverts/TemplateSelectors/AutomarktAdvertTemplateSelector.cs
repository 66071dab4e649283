/*
 * Template selector that gives every AutomarktAdvertSummaryViewModel item the same view type, the
 * view_automarkt_item layout id, so each advert row uses that one layout.
 */
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Torraria.Core.Features.Automarkt.ViewModels;
using Torraria.Droid.TemplateSelectors;


namespace Torraria.Droid.Features.Automarkt.AutomarktAdverts.TemplateSelectors
{
    public class AutomarktAdvertTemplateSelector : TemplateSelector<AutomarktAdvertSummaryViewModel>
    {
        protected override int SelectItemViewType(AutomarktAdvertSummaryViewModel forItemObject) => Resource.Layout.view_automarkt_item;
    }
}
