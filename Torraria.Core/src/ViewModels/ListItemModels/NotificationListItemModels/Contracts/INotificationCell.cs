/*
 * Notification contract built on IMvxNotifyPropertyChanged rather than IListItem. It has a
 * settable id, type, text fields, button URL, send date, IsRead and IsSeen flags, and an action
 * button with text and an async command.
 */
using System;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.NotificationListItemModels.Contracts
{
    public interface INotificationCell : IMvxNotifyPropertyChanged
    {
        Guid Id { get; set; }
        string Type { get; set; }
        string Title { get; set; }
        string LicensePlateNumber { get; set; }
        string Message { get; set; }
        string ButtonUrl { get; set; }
        DateTime DateSent { get; set; }
        bool IsRead { get; set; }
        bool IsSeen { get; set; }
        string ActionButtonText { get; set; }
        IMvxAsyncCommand ActionButtonCommand { get; set; }
    }
}
