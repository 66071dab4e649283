/*
 * Describes the report footer: three get-only labels plus settable async commands for giving
 * feedback and for downloading the car report PDF.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportFooterSection : ICarReportSection
    {
        string FeedbackLabel { get; }

        string InformationLabel { get; }

        string DownloadCarReportPdfLabel { get; }

        IMvxAsyncCommand GiveFeedbackCommand { get; set; }

        IMvxAsyncCommand DownloadCarReportPdfCommand { get; set; }
    }
}
