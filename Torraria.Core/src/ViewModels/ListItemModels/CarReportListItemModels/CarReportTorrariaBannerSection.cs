/*
 * Holds a promotional banner in a car report, copied from the domain banner section of the same
 * name, which is why the constructor's parameter type is fully qualified. Url, ImageUrl and
 * ProductCode are fixed at construction. ClickEventId and OpenLinkCommand can be changed later and
 * raise change notifications when they are. The command stays null until something assigns it.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Messages;
using MvvmCross.Commands;
using System;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    public class CarReportTorrariaBannerSection : BaseCarReportSection, ICarReportTorrariaBannerSection
    {
        private string _clickEventId;
        private IMvxAsyncCommand _openLinkCommand;

        public CarReportTorrariaBannerSection(Torraria.Domain.Models.CarReports.CarReportTorrariaBannerSection carReportTorrariaBannerSection) : base(
            carReportTorrariaBannerSection)
        {
            Url = carReportTorrariaBannerSection.Url;
            ImageUrl = carReportTorrariaBannerSection.ImageUrl;
            ProductCode = carReportTorrariaBannerSection.ProductCode;
            ClickEventId = carReportTorrariaBannerSection.ClickEventId;
        }

        public string Url { get; }
        public string ImageUrl { get; }
        public string ProductCode { get; }

        /// <summary>
        /// Seeded from the domain banner but can be replaced afterwards; assigning an equal string
        /// is ignored.
        /// </summary>
        public string ClickEventId
        {
            get => _clickEventId;
            set
            {
                if (string.Equals(_clickEventId, value))
                    return;

                _clickEventId = value;
                RaisePropertyChanged(() => ClickEventId);
            }
        }

        public IMvxAsyncCommand OpenLinkCommand
        {
            get => _openLinkCommand;
            set
            {
                if (Equals(_openLinkCommand, value))
                    return;

                _openLinkCommand = value;
                RaisePropertyChanged(() => OpenLinkCommand);
            }
        }
    }
}
