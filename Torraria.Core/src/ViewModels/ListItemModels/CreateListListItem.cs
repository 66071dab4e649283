/*
 * A list row for creating a new list. It exposes only the localized label, which is read from
 * AppResources on each get.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels
{
    internal class CreateListListItem : MvxNotifyPropertyChanged, ICreateListListItem
    {
        public string CreateListLabel => AppResources.CreateNewList;
    }
}
