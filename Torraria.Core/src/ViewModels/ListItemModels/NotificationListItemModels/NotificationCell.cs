/*
 * Holds one Notification as a bindable cell. The constructor copies each field of the notification
 * into a property, and every property raises a change notice only when its value actually changes.
 * The action button text and command are not taken from the notification; they stay null until the
 * code that builds the cell assigns them.
 */
using Torraria.Core.ViewModels.ListItemModels.NotificationListItemModels.Contracts;
using Torraria.Domain.Models.Notifications;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels.NotificationListItemModels
{
    internal class NotificationCell : MvxNotifyPropertyChanged, INotificationCell
    {
        /// <summary>
        /// Each value goes through its setter, so a value equal to the field default, such as false
        /// for IsRead or a null Title, raises no notice here.
        /// </summary>
        public NotificationCell(Notification notification)
        {
            Id = notification.Id;
            Type = notification.Type;
            Title = notification.Title;
            Message = notification.Message;
            ButtonUrl = notification.ButtonUrl;
            DateSent = notification.DateSent;
            IsRead = notification.IsRead;
            IsSeen = notification.IsSeen;
            LicensePlateNumber = notification.LicensePlateNumber;
        }

        private Guid _id;
        public Guid Id
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        private string _type;
        public string Type
        {
            get => _type;
            set
            {
                // Ordinal comparison treats a difference in case as a change, so "A" replacing "a"
                // raises a notice.
                if (string.Equals(_type, value, StringComparison.Ordinal)) return;
                _type = value;
                RaisePropertyChanged(() => Type);
            }
        }

        private string _title;
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        private string _message;
        public string Message
        {
            get => _message;
            set
            {
                if (string.Equals(_message, value, StringComparison.Ordinal)) return;
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        private string _buttonUrl;
        public string ButtonUrl
        {
            get => _buttonUrl;
            set
            {
                if (string.Equals(_buttonUrl, value, StringComparison.Ordinal)) return;
                _buttonUrl = value;
                RaisePropertyChanged(() => ButtonUrl);
            }
        }

        private DateTime _dateSent;
        public DateTime DateSent
        {
            get => _dateSent;
            set
            {
                // DateTime.Equals compares ticks only, so the same tick count with a different
                // DateTimeKind counts as unchanged and raises nothing.
                if (DateTime.Equals(_dateSent, value)) return;
                _dateSent = value;
                RaisePropertyChanged(() => DateSent);
            }
        }

        private bool _isRead;
        public bool IsRead
        {
            get => _isRead;
            set
            {
                // IsRead and IsSeen are separate flags; setting one never changes the other.
                if (_isRead == value) return;
                _isRead = value;
                RaisePropertyChanged(() => IsRead);
            }
        }

        private bool _isSeen;
        public bool IsSeen
        {
            get => _isSeen;
            set
            {
                if (_isSeen == value) return;
                _isSeen = value;
                RaisePropertyChanged(() => IsSeen);
            }
        }

        private string _licensePlateNumber;
        public string LicensePlateNumber
        {
            get => _licensePlateNumber;
            set
            {
                if (string.Equals(_licensePlateNumber, value, StringComparison.Ordinal)) return;
                _licensePlateNumber = value;
                RaisePropertyChanged(() => LicensePlateNumber);
            }
        }

        /// <summary>
        /// Not set by the constructor, so it is null until assigned after construction.
        /// </summary>
        private string _actionButtonText;
        public string ActionButtonText
        {
            get => _actionButtonText;
            set
            {
                if (string.Equals(_actionButtonText, value, StringComparison.Ordinal)) return;
                _actionButtonText = value;
                RaisePropertyChanged(() => ActionButtonText);
            }
        }

        private IMvxAsyncCommand _actionButtonCommand;
        public IMvxAsyncCommand ActionButtonCommand
        {
            get => _actionButtonCommand;
            set
            {
                // Commands are compared with Equals, which for a type that does not override it
                // means the same instance.
                if (Equals(_actionButtonCommand, value)) return;
                _actionButtonCommand = value;
                RaisePropertyChanged(() => ActionButtonCommand);
            }
        }
    }
}
