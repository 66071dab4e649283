/*
 * Search prediction row keyed by a Guid, exposing a machine id, an address, and latitude and
 * longitude as read-only strings.
 */
using System;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.ParkingListItemModels.Contracts
{
    public interface IParkingSearchPredictionListItem : IListItem
    {
        Guid Id { get; }
        string ParkingMachineId { get; }
        string Address { get; }
        string Latitude { get; }
        string Longitude { get; }
    }
}
