/*
 * A row with no state that exposes only the full-history label, read from AppResources on each
 * access.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels
{
    internal class CarRecentHistoryViewHistoryListItem : MvxNotifyPropertyChanged, ICarRecentHistoryViewHistoryListItem
    {
        public string ViewAllHistoryLabel => AppResources.FullHistory;
    }
}
