/*
 * A list item for one car. Its id, image URL, plate number, brand, make and model are get-only.
 * The Car, title, user comment, flags for plate validity, list membership and notifications, the
 * vehicle status, and three async commands are settable after the item is built.
 */
using System;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface ICarListItem : IListItem
    {
        Guid CarId { get; }

        /// <summary>
        /// Car is settable even though the get-only identity members sit beside it, so replacing
        /// Car alone does not change those members through this contract.
        /// </summary>
        Car Car { get; set; }

        string CarImageUrl { get; }

        string LicensePlateNumber { get;  }

        string Title { get; set; }

        string Brand { get;  }

        string Make { get;  }

        string Model { get; }
        
        string UserComment { get; set; }

        bool IsValidLicensePlateNumber { get; set; }

        bool IsAddedToList { get; set; }

        bool IsSubscribedToNotifications { get; set; }

        IMvxAsyncCommand CarCommentCommand { get; set; }

        IMvxAsyncCommand AddToListCommand { get; set; }

        IMvxAsyncCommand AddToNotificationSubscriptionsCommand { get; set; }

        CarReportStatusType UserVehicleStatus { get; set; }
    }
}
