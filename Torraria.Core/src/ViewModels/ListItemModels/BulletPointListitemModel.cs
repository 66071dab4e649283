/*
 * A list row with an icon and a text. The constructor assigns both through their setters, so each
 * one raises a change notification only if the new value differs from the field.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Dto;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class BulletPointListitemModel : MvxNotifyPropertyChanged, IBulletPointListitemModel
    {
        public BulletPointListitemModel(TorrariaIcon icon, string text)
        {
            Icon = icon;
            Text = text;
        }

        private TorrariaIcon _icon;
        public TorrariaIcon Icon
        {
            get => _icon;
            set
            {
                // TorrariaIcon is compared with ==, so equal values raise no change notification.
                if (_icon == value)
                    return;

                _icon = value;
                RaisePropertyChanged(() => Icon);
            }
        }

        private string _text;
        public string Text
        {
            get => _text;
            set
            {
                // The comparison is ordinal, so text that differs only in letter case counts as a
                // change and raises a notification.
                if (string.Equals(_text, value, StringComparison.Ordinal))
                    return;

                _text = value;
                RaisePropertyChanged(() => Text);
            }
        }
    }
}
