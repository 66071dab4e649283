/*
 * List row contract holding a single settable text value.
 */
namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface ISecondaryTextListItem : IListItem
    {
        string Text { get; set; }
    }
}
