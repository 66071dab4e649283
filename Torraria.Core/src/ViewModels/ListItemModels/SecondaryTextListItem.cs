/*
 * Holds one line of text for a list. The text can be replaced later and raises a change notice
 * only when it differs ordinally, so a change in case counts.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class SecondaryTextListItem : MvxNotifyPropertyChanged, ISecondaryTextListItem
    {
        public SecondaryTextListItem(string text)
        {
            Text = text;
        }

        private string _text;

        public string Text
        {
            get => _text;
            set
            {
                if (string.Equals(_text, value, StringComparison.Ordinal)) return;
                _text = value;
                RaisePropertyChanged(() => Text);
            }
        }
    }
}
