/*
 * Wraps a domain cell that holds a plain list of strings as a selectable item: Keys holds the
 * strings and SelectedOption is the chosen one. Each change of choice is passed to every
 * registered listener, which is how a containing cell can react to this selector. Its default
 * display value is all the strings joined by blank lines.
 */
using System.Collections.Generic;
using System.Linq;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionMultipleTextValuesCell : CarReportSectionCell,
        ICarReportSectionMultipleTextValuesCell
    {
        private string _defaultDisplayValue;

        public CarReportSectionMultipleTextValuesCell(CarReportMultipleTextValuesCell carReportMultipleTextValuesCell)
            : base(carReportMultipleTextValuesCell)
        {
            Keys = carReportMultipleTextValuesCell.Values;
            // The first string becomes the starting choice, or an empty string when the list is
            // null or empty; no listener is registered yet at this point.
            SelectedOption = Keys != null && Keys.Any() ? Keys[0] : string.Empty;
        }

        protected override string GetDefaultDisplayValue()
        {
            // The joined text is cached only once it is non-empty. An empty result is rebuilt on
            // every call, and a non-empty cached text is returned even if Keys is later replaced.
            if (!string.IsNullOrEmpty(_defaultDisplayValue))
            {
                return _defaultDisplayValue;
            }

            _defaultDisplayValue = string.Empty;
            foreach (var item in Keys ?? new string[0])
            {
                // Example: Keys a, b, c become a, blank line, b, blank line, c, with two line
                // breaks between items and none after the last.
                var suffix = item == Keys.LastOrDefault() ? string.Empty : "\n\n";
                _defaultDisplayValue += $"{item}{suffix}";
            }

            return _defaultDisplayValue;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string[] _keys;

        public string[] Keys
        {
            get => _keys;
            set
            {
                if (Equals(Keys, value)) return;
                _keys = value;
                RaisePropertyChanged(() => Keys);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IMvxAsyncCommand _setMultipleTextValueCommand;

        public IMvxAsyncCommand SetMultipleTextValueCommand
        {
            get => _setMultipleTextValueCommand;
            set
            {
                if (Equals(_setMultipleTextValueCommand, value)) return;
                _setMultipleTextValueCommand = value;
                RaisePropertyChanged(() => SetMultipleTextValueCommand);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<ICarReportSectionMultipleTextValuesCellListener> _listeners =
            new List<ICarReportSectionMultipleTextValuesCellListener>();

        public List<ICarReportSectionMultipleTextValuesCellListener> Listeners
        {
            get => _listeners;
            set
            {
                if (Equals(Listeners, value)) return;
                _listeners = value;
                RaisePropertyChanged(() => Listeners);
            }
        }

        private string _selectedKey;

        public string SelectedOption
        {
            get => _selectedKey;
            set
            {
                if (string.Equals(_selectedKey, value, System.StringComparison.Ordinal)) return;
                if (_selectedKey != value)
                {
                    _selectedKey = value;
                    // Here listeners are told before PropertyChanged is raised for SelectedOption.
                    // The new key is already stored, so a listener reading SelectedOption sees it.
                    Listeners.ForEach(l => l.KeySelected(value, this));
                    RaisePropertyChanged(() => SelectedOption);
                }
            }
        }
    }
}
