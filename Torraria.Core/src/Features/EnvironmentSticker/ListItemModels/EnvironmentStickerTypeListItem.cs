/*
 * Holds one sticker type's list row for binding: its type, display name, icon and more-information
 * link. Each setter returns early when the value is unchanged and raises a change notification
 * only on a real change.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Dto;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels
{
    public sealed class EnvironmentStickerTypeListItem : MvxNotifyPropertyChanged, IEnvironmentStickerTypeListItem
    {
        /// <summary>
        /// Backing fields for the properties below; all start at their type defaults (null strings,
        /// default enum values) until set.
        /// </summary>
        private EnvironmentStickerType _stickerType;
        private string _moreInformationUrl;
        private string _stickerDisplayName;
        private TorrariaIcon _stickerIcon;

        public EnvironmentStickerType StickerType
        {
            get => _stickerType;
            set
            {
                if (_stickerType == value)
                {
                    return;
                }

                _stickerType = value;
                RaisePropertyChanged(() => StickerType);
            }
        }

        public string MoreInformationUrl
        {
            get => _moreInformationUrl;
            set
            {
                // Uses an ordinal comparison, so values that differ only in case still count as a
                // change. Null and null count as equal.
                if (string.Equals(_moreInformationUrl, value, StringComparison.Ordinal))
                {
                    return;
                }

                _moreInformationUrl = value;
                RaisePropertyChanged(() => MoreInformationUrl);
            }
        }

        public string StickerDisplayName
        {
            get => _stickerDisplayName;
            set
            {
                // Ordinal comparison, as for the link above: "Sticker" and "sticker" differ and
                // raise a notification.
                if (string.Equals(_stickerDisplayName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _stickerDisplayName = value;
                RaisePropertyChanged(() => StickerDisplayName);
            }
        }

        public TorrariaIcon StickerIcon
        {
            get => _stickerIcon;
            set
            {
                if (_stickerIcon == value)
                {
                    return;
                }

                _stickerIcon = value;
                RaisePropertyChanged(() => StickerIcon);
            }
        }
    }
}
