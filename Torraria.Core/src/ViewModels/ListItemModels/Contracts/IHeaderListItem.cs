/*
 * A list item carrying a single settable Title string.
 */
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface IHeaderListItem : IListItem
    {
        string Title { get; set; }
    }
}
