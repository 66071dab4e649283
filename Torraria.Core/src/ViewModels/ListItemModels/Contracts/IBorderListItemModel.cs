namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    /// <summary>
    /// Border row; its type alone selects the border layout.
    /// </summary>
    public interface IBorderListItemModel : IListItem
    {
    }
}
