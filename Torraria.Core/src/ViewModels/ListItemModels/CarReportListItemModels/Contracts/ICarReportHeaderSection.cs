/*
 * Describes the report header: titles for the vehicle, edition choices, image URLs, the plate
 * number, a user comment, and flags for list membership and notifications. Most values come with a
 * settable MvvmCross async command for the matching action. Every member but HasEditionOptions and
 * SetLicensePlateService is a settable property, so a screen can fill or replace each one
 * separately.
 */
using System.Collections.Generic;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportHeaderSection : ICarReportSection
    {
        string Title { get; set; }

        string Edition { get; set; }

        string Model { get; set; }

        string ModelAndMake { get; set; }

        bool HasEditionOptions { get; }

        /// <summary>
        /// Keyed by int, the same type that EditionSelectedCommand takes as its parameter.
        /// </summary>
        Dictionary<int, string> EditionOptions { get; set; }

        IMvxAsyncCommand<int> EditionSelectedCommand { get; set; }

        IMvxAsyncCommand EditEditionCommand { get; set; }

        IEnumerable<string> ImageUrls { get; set; }

        string LicensePlateNumber { get; set; }

        string UserComment { get; set; }

        bool IsAddedToCarList { get; set; }

        bool IsSubscribedToNotifications { get; set; }

        IMvxAsyncCommand AddToListCommand { get; set; }

        IMvxAsyncCommand AddCommentCommand { get; set; }

        IMvxAsyncCommand ShareCommand { get; set; }

        /// <summary>
        /// Takes a string parameter, unlike the parameterless commands around it.
        /// </summary>
        IMvxAsyncCommand<string> SearchCarLicensePlateNumberCommand { get; set; }

        IMvxAsyncCommand EditCarLicensePlateNumberCommand { get; set; }

        IMvxAsyncCommand AddToNotificationSubscriptionsCommand { get; set; }

        void SetLicensePlateService(ILicensePlateService licensePlateService);

        IMvxAsyncCommand DownloadCarReportPdfCommand { get; set; }
    }
}
