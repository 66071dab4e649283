/*
 * Represents one option in a single-choice picker. Each item stores its own Value together with
 * the group's SelectedValue, and IsSelected is derived by comparing the two. Tapping an item runs
 * its own parameterless command, which passes the item itself to the shared typed command, so the
 * owner learns which option was chosen. GenerateListItems builds one item per value, all sharing
 * the same selected value and command.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torraria.Core.ViewModels.ListItemModels
{
    public class MultiValuePickerListItem : MvxNotifyPropertyChanged, IMultiValuePickerListItem
    {
        public MultiValuePickerListItem(string value, string selectedValue, IMvxAsyncCommand<IMultiValuePickerListItem> valueSelectedCommand)
        {
            // Value has to be set before SelectedValue, because the SelectedValue setter computes
            // IsSelected against the current Value.
            Value = value;
            SelectedValue = selectedValue;
            // The wrapper lets the view bind a parameterless command. A null valueSelectedCommand
            // fails only when the command runs, not here.
            ValueSelectedCommand = new MvxAsyncCommand(() => valueSelectedCommand.ExecuteAsync(this));
        }

        string _value;

        public string Value
        {
            get { return _value; }
            set
            {
                if (string.Equals(_value, value, StringComparison.Ordinal))
                    return;
                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }

        bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        public IMvxAsyncCommand ValueSelectedCommand { get; }

        private string _selectedValue;
        public string SelectedValue
        {
            get { return _selectedValue; }
            set
            {
                if (string.Equals(_selectedValue, value, StringComparison.Ordinal))
                    return;
                _selectedValue = value;
                RaisePropertyChanged(() => SelectedValue);
                // IsSelected is recomputed only when SelectedValue changes, never when Value
                // changes. "Diesel" against "Diesel" is true, while "diesel" against "Diesel" is
                // false.
                IsSelected = Value == _selectedValue;
            }
        }

        public static IList<IMultiValuePickerListItem> GenerateListItems(IEnumerable<string> values, string selectedValue, IMvxAsyncCommand<IMultiValuePickerListItem> valueSelectedCommand)
        {
            // A null sequence yields an empty list rather than null. Duplicate values yield
            // duplicate items, and all of them are selected if they match.
            return values?.Select<string, IMultiValuePickerListItem>(v => new MultiValuePickerListItem(v, selectedValue, valueSelectedCommand)).ToList()
                   ?? new List<IMultiValuePickerListItem>();

        }
    }
}
