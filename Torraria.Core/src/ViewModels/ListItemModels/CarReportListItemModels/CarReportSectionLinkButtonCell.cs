/*
 * Turns a link-button report cell into a bindable item whose command opens the cell's Url in the
 * system browser and then reports the click to analytics. The constructor copies the display
 * fields from the domain cell. It then builds OpenLinkCommand around OpenUrl, capturing the
 * analytics service from that same cell, so the view only needs to bind and execute the command.
 */
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.Models.CarReports.Cells;
using MvvmCross.Commands;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionLinkButtonCell : CarReportSectionCell, ICarReportSectionLinkButtonCell
    {
        public CarReportSectionLinkButtonCell(CarReportLinkButtonCell carReportLinkButtonCell)
            : base(carReportLinkButtonCell)
        {
            Url = carReportLinkButtonCell.Url;
            UrlPattern = carReportLinkButtonCell.UrlPattern;
            ButtonText = carReportLinkButtonCell.ButtonText;
            ImageUrl = carReportLinkButtonCell.ImageUrl;
            OpenLinkCommand = new MvxAsyncCommand(async () => await OpenUrl(carReportLinkButtonCell.AnalyticsService));
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private IMvxAsyncCommand _openLinkCommand;

        /// <summary>
        /// The event is recorded only after the browser call completes, and only when the Url
        /// yields a non-empty host. The host name and the base class's Car go into the event.
        /// </summary>
        private async Task OpenUrl(IAnalyticsService analyticsService)
        {
            await Browser.OpenAsync(Url);
            var hostName = (new Uri(Url).Host);
            if (string.IsNullOrEmpty(hostName))
                return;

            analyticsService.TrackEvent(new CarReportLinkButtonClickEvent(hostName, this.Car));
        }

        protected override string GetDefaultDisplayValue() => Label;

        public string Url { get; }

        public string UrlPattern { get; }

        public string ButtonText { get; }

        public string ImageUrl { get; }

        public IMvxAsyncCommand OpenLinkCommand
        {
            get => _openLinkCommand;
            set
            {
                if (Equals(_openLinkCommand, value)) return;
                _openLinkCommand = value;
                RaisePropertyChanged(() => OpenLinkCommand);
            }
        }
    }
}
