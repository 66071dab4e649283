/*
 * A section header row with one title. It raises a change notification only when the text differs
 * under ordinal, case-sensitive comparison.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.ViewModels;
using System;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class HeaderListItem : MvxNotifyPropertyChanged, IHeaderListItem
    {
        /// <summary>
        /// Goes through the setter, so a null title leaves the field null without an event.
        /// </summary>
        public HeaderListItem(string title)
        {
            Title = title;
        }
        string _title;
        public string Title
        {
            get { return _title; }
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }
    }
}
