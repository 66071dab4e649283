/*
 * Base contract for custom report rows, adding one settable PositionEditable flag to IListItem.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts
{
    public interface ICustomReportListItemModel : IListItem
    {
        bool PositionEditable { get; set; }
    }
}
