/*
 * Empty abstract base that gives section cells change notification and the IListItem type.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal abstract class MyTorrariaSectionCell : MvxNotifyPropertyChanged, IListItem
    {
    }
}
