/*
 * Marker contract: every list item must support MvvmCross property-change notification and adds no
 * members of its own.
 */
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface IListItem : IMvxNotifyPropertyChanged
    {
    }
}
