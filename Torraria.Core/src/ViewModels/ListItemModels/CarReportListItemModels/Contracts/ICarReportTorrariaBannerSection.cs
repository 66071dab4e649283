/*
 * A report section for a banner: a get-only URL, image URL and product code, plus a settable click
 * event id and a settable async open-link command.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportTorrariaBannerSection : ICarReportSection
    {
        string Url { get; }

        string ImageUrl { get; }
        
        string ProductCode { get; }

        string ClickEventId { get; set; }

        IMvxAsyncCommand OpenLinkCommand { get; set; }
    }
}
