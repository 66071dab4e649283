/*
 * An add-to-list item tied to a specific CarList, which callers can read or replace.
 */
using Torraria.Core.ViewModels.ListItemModels.AddToListListItemModels.Contracts;
using Torraria.Domain.Models.CarLists;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface IAddCarToFavouriteListListItem : IAddToListListItemModel
    {
        CarList CarList { get; set; }
    }
}
