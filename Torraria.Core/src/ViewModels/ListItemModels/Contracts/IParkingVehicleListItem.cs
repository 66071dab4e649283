/*
 * Read-only list row contract pairing a Car model with title and plate text.
 */
using Torraria.Domain.Models.CarReports;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface IParkingVehicleListItem : IListItem
    {
        Car Car { get; }

        string Title { get; }

        string LicensePlateNumber { get; }
    }
}
