using System;
using Torraria.Dto;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    /// <summary>
    /// Purchase row contract; every member is settable so the row can be filled after construction,
    /// for example by a mapper.
    /// </summary>
    public interface IPurchaseListItem : IListItem
    {
        Guid Id { get; set; }
        string LicensePlateNumber { get; set; }
        string ProductName { get; set; }
        DateTime CreatedOn { get; set; }
        string ProductCode { get; set; }
        string Status { get; set; }
        /// <summary>
        /// TorrariaIcon comes from the Dto namespace, not Domain.Models.Icon as in other cells
        /// here.
        /// </summary>
        TorrariaIcon Icon { get; set; }
    }
}
