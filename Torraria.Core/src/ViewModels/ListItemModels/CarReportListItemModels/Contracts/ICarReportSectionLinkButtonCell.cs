/*
 * A report cell with a link button. It exposes a get-only URL, URL pattern, button text and image
 * URL, plus a settable async command to open the link.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionLinkButtonCell : ICarReportSectionCell
    {
        string Url { get; }

        string UrlPattern { get; }

        string ButtonText { get; }

        string ImageUrl { get; }

        IMvxAsyncCommand OpenLinkCommand { get; set; }

    }
}
