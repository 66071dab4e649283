/*
 * An empty notifying model that serves as a border row in a list and holds no data of its own.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class BorderListItemModel : MvxNotifyPropertyChanged, IBorderListItemModel
    { }
}
