/*
 * Exposes the actions for one vehicle: subscribing to notifications, adding to favourites and
 * adding a comment, each with read-only state. Initialize is asynchronous and takes the parameter,
 * and the interface is disposable, so its owner should dispose it.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ViewModels
{
    public interface IVehicleActionsViewModel : IMvxNotifyPropertyChanged, IDisposable
    {
        IMvxAsyncCommand SubscribeToNotificationsCommand { get; }

        IMvxAsyncCommand AddToFavouritesCommand { get; }

        IMvxAsyncCommand AddCommentCommand { get; }

        bool IsSubscribedToNotifications { get; }

        string Comment { get; }

        bool IsFavourite { get; }

        Task Initialize(VehicleActionsViewModelParameter parameter);
    }
}
