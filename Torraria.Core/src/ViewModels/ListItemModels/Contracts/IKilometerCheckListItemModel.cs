/*
 * A list item for one kilometer check. Its Guid id, plate number, image URL, make and model,
 * distance string and icon are get-only, and its selection command is settable.
 */
using System;
using Torraria.Dto;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface IKilometerCheckListItemModel : IListItem
    {
        Guid Id { get; }

        string LicensePlateNumber { get; }

        string ImageUrl { get; }

        string MakeAndModel { get; }

        string Distance { get; }

        TorrariaIcon IsLogicalIcon { get; }

        IMvxAsyncCommand SelectedCommand { get; set; }
    }
}
