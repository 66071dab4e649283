/*
 * A list item exposing only a get-only label for viewing all history.
 */
namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface ICarRecentHistoryViewHistoryListItem : IListItem
    {
        string ViewAllHistoryLabel { get; }
    }
}
