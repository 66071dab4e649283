/*
 * Question row that offers a fixed list of choices, each keyed by a double. Both constructors
 * funnel into Initialize, which picks the entry with the smallest key as the default and selects
 * it. Choosing an option by its text maps it back to a key in SelectedKey and copies the text into
 * Answer, which clears the error message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    internal class MultiChoiceFormInputListItem : FormInputListItem, IMultiChoiceFormInputListItem
    {
        public IList<string> Options => GetOptions();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDictionary<double, string> _keyValueOptions;
        public IDictionary<double, string> KeyValueOptions
        {
            get => _keyValueOptions;
            set
            {
                if (Equals(KeyValueOptions, value))
                    return;

                _keyValueOptions = value;

                // Options is computed from this dictionary, so its listeners are notified too.
                RaisePropertyChanged(() => Options);
                RaisePropertyChanged(() => KeyValueOptions);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _defaultOption;
        public string DefaultOption
        {
            get => _defaultOption;
            set
            {
                if (string.Equals(_defaultOption, value, StringComparison.Ordinal))
                    return;

                _defaultOption = value;
                RaisePropertyChanged(() => DefaultOption);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _selectedKey;
        public double SelectedKey
        {
            get => _selectedKey;
            set
            {
                if (_selectedKey == value)
                    return;

                _selectedKey = value;
                RaisePropertyChanged(() => SelectedKey);
            }
        }

        public MultiChoiceFormInputListItem(string defaultOption, List<double> options, string textPattern)
        {
            var optionDictionary = new Dictionary<double, string>();

            foreach (var number in options)
            {
                // For example, options [1, 2] with the pattern "{0} km" give the entries 1→"1 km"
                // and 2→"2 km". A repeated number makes Add throw ArgumentException.
                optionDictionary.Add(number, string.Format(textPattern, number));
            }

            // The default text is keyed 0, so Initialize picks it as the default whenever no key
            // is negative. A 0 in options also makes this Add throw.
            optionDictionary.Add(0, defaultOption);

            Initialize(optionDictionary);
        }

        public MultiChoiceFormInputListItem(Dictionary<double, string> options)
        {
            Initialize(options);
        }

        private void Initialize(Dictionary<double, string> options)
        {
            // Keys.Min throws InvalidOperationException on an empty dictionary.
            DefaultOption = options[options.Keys.Min()];

            KeyValueOptions = options;

            // This must run after DefaultOption and KeyValueOptions are set, because the
            // SelectedOption setter compares against the first and looks up in the second.
            SelectedOption = DefaultOption;
        }

        private string _selectedOption;
        public string SelectedOption
        {
            get => _selectedOption;
            set
            {
                if (string.Equals(_selectedOption, value, StringComparison.Ordinal))
                    return;

                _selectedOption = value;
                RaisePropertyChanged(() => SelectedOption);

                if (value != DefaultOption)
                {
                    // Finds the first entry whose text matches. If none does, FirstOrDefault
                    // yields a default pair, so the key becomes 0.
                    SelectedKey = KeyValueOptions
                        .FirstOrDefault(o => o.Value == value).Key;
                }
                else
                {
                    // The default maps to 0 whichever key it actually has in the dictionary.
                    SelectedKey = 0;
                }

                Answer = value;
            }
        }

        private IList<string> GetOptions()
        {
            // Texts are ordered by ascending key, so with the first constructor the 0-keyed
            // default comes first: "None", "1 km", "2 km". This returns null while KeyValueOptions
            // is null, and builds a new list on every call.
            var options = KeyValueOptions?
                .Keys
                .OrderBy(k => k)
                .Select(k => KeyValueOptions[k])
                .ToList();

            return options;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IMvxAsyncCommand _setMultipleTextValueCommand;
        public IMvxAsyncCommand SetMultipleTextValueCommand
        {
            get => _setMultipleTextValueCommand;
            set
            {
                if (Equals(_setMultipleTextValueCommand, value))
                    return;

                _setMultipleTextValueCommand = value;
                RaisePropertyChanged(() => SetMultipleTextValueCommand);
            }
        }
    }
}
