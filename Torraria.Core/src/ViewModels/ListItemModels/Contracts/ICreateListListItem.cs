/*
 * A list item exposing only a get-only label for creating a list.
 */
namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface ICreateListListItem : IListItem
    {
        string CreateListLabel { get; }
    }
}
