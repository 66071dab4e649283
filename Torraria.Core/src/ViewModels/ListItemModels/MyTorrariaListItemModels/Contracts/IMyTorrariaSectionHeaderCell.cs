/*
 * Section header row contract with a settable domain Icon, title, subtitle and IsExpandable flag.
 * It is the type of IMyTorrariaSection.HeaderCell.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaSectionHeaderCell : IListItem
    {
        Icon Icon { get; set; }
        string Title { get; set; }
        string SubTitle { get; set; }
        bool IsExpandable { get; set; }
    }
}
