/*
 * Turns a domain cell holding a key-to-value map into a selectable item: Keys lists the map's
 * keys, SelectedOption is the chosen key and SelectedValue is the value shown for it. Choosing a
 * key looks up its value in KeyValues, raises change notifications and then tells every registered
 * listener which key was selected. The constructor picks the first enumerated entry as the
 * starting key and then overwrites SelectedValue with the base DefaultDisplayValue.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionMultipleKeyValuesCell : CarReportSectionCell,
        ICarReportSectionMultipleKeyValuesCell
    {
        public CarReportSectionMultipleKeyValuesCell(CarReportMultipleKeyValuesCell carReportMultipleKeyValuesCell)
            : base(carReportMultipleKeyValuesCell)
        {
            Keys = carReportMultipleKeyValuesCell.Values.Keys.ToArray();
            KeyValues = carReportMultipleKeyValuesCell.Values;
            // KeyValues must be assigned before this line, since the SelectedOption setter reads
            // it to fill SelectedValue. The listener list is still empty here, so no listener
            // hears this initial choice.
            SelectedOption = GetDefaultSelectedKey();
            SelectedValue = DefaultDisplayValue;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private IDictionary<string, string> _keyValues;

        public IDictionary<string, string> KeyValues
        {
            get => _keyValues;
            set
            {
                if (Equals(KeyValues, value)) return;
                _keyValues = value;
                RaisePropertyChanged(() => KeyValues);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string[] _keys;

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

        private string _selectedOption;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _selectedValue;

        public string SelectedOption
        {
            get => _selectedOption;
            set
            {
                if (string.Equals(_selectedOption, value, StringComparison.Ordinal)) return;
                // Example: with KeyValues {"A": "1", "B": "2"}, choosing "B" sets SelectedValue to
                // "2", while choosing a missing key or null gives an empty string. SelectedValue
                // changes before SelectedOption is stored and announced.
                SelectedValue = value != null && KeyValues != null && KeyValues.TryGetValue(value, out var selectedValue)
                    ? selectedValue
                    : string.Empty;
                _selectedOption = value;
                RaisePropertyChanged(() => SelectedOption);
                // Listeners are notified last, after both properties hold their new values, so a
                // listener reading this cell sees a matching key and value.
                Listeners.ForEach(l => l.KeySelected(value, this));
            }
        }

        public string SelectedValue
        {
            get => _selectedValue;
            set
            {
                if (string.Equals(_selectedValue, value, StringComparison.Ordinal)) return;
                _selectedValue = value;
                RaisePropertyChanged(() => SelectedValue);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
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

        /// <summary>
        /// With a null or empty map the default is an empty string. Otherwise it is the value of
        /// the first entry the dictionary enumerates, matching the key picked by
        /// GetDefaultSelectedKey.
        /// </summary>
        protected override string GetDefaultDisplayValue()
        {
            if (KeyValues == null || !KeyValues.Any())
            {
                return string.Empty;
            }

            return KeyValues.FirstOrDefault().Value;
        }

        private string GetDefaultSelectedKey()
        {
            if (KeyValues == null || !KeyValues.Any())
            {
                return string.Empty;
            }

            return KeyValues.FirstOrDefault().Key;
        }
    }
}
