/*
 * Contract for one expandable section object, with async Initialize and Refresh and hooks for when
 * the view appears, disappears or is destroyed. It also takes cache-key and payment update
 * messages. It holds a settable header cell and an IList of IListItem cells, and raises property
 * change notifications through IMvxNotifyPropertyChanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Services.Messages;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaSection : IMvxNotifyPropertyChanged
    {
        Task Initialize();
        Task Refresh(bool refreshCache = false);
        Task OnCacheKeyUpdated(string key);
        IMyTorrariaSectionHeaderCell HeaderCell { get; set; }
        IList<IListItem> SectionCells { get; set; }
        bool ShowWarning { get; set; }
        void TrackSectionExpansion(bool isExpanded);
        void ViewDestroy();
        void ViewAppeared();
        void ViewDisappeared();
        void OnPaymentUpdateMessage(PaymentUpdateMessage paymentUpdateMessage);
        IAnalyticsService AnalyticsService { get; set; }
    }
}
