/*
 * Provides the footer at the end of a car report. Its three localized labels are read from
 * AppResources each time they are accessed, and it holds commands for giving feedback and for
 * downloading the report as a PDF. The section is built from the whole CarReport, and its commands
 * are supplied from outside after construction; until then they are null.
 */
using Torraria.Domain.Models.CarReports;
using MvvmCross.Commands;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.Localization.Translations;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    public class CarReportFooterSection : BaseCarReportSection, ICarReportFooterSection
    {
        private IMvxAsyncCommand _giveFeedbackCommand;
        private IMvxAsyncCommand _downloadCarReportPdfCommand;

        public CarReportFooterSection(CarReport carReport) : base(carReport)
        {
        }

        public string FeedbackLabel => AppResources.GiveTorrariaFeedbackOnThisReport;
        public string InformationLabel => AppResources.ThisInformationIsProvidedBy;
        public string DownloadCarReportPdfLabel => AppResources.DownloadCarReportPdfLabel;

        /// <summary>
        /// Both command setters skip equal values and raise a change only when a different command
        /// is assigned.
        /// </summary>
        public IMvxAsyncCommand GiveFeedbackCommand
        {
            get => _giveFeedbackCommand;
            set
            {
                if (Equals(_giveFeedbackCommand, value))
                    return;

                _giveFeedbackCommand = value;
                RaisePropertyChanged(() => GiveFeedbackCommand);
            }
        }

        public IMvxAsyncCommand DownloadCarReportPdfCommand
        {
            get => _downloadCarReportPdfCommand;
            set
            {
                if (Equals(_downloadCarReportPdfCommand, value))
                    return;

                _downloadCarReportPdfCommand = value;
                RaisePropertyChanged(() => DownloadCarReportPdfCommand);
            }
        }
    }
}
