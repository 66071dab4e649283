/*
 * Declares one add-to-list row holding an icon, a title and a settable CarIsInList flag. IsDirty
 * is get-only. Save takes an ICarListService as an argument, rather than holding one, and returns
 * an awaitable bool.
 */
using System.Threading.Tasks;
using Torraria.Domain.Models;
using Torraria.Services.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.AddToListListItemModels.Contracts
{
    public interface IAddToListListItemModel : IListItem
    {
        Icon Icon { get; }

        string Title { get; }

        bool CarIsInList { get; set; }

        bool IsDirty { get; }

        Task<bool> Save(ICarListService carListService);
    }
}
