/*
 * Lets the user pick one string from a SelectItem passed in by the caller, and hands it back on
 * close. Prepare copies the parameter's selection and title, and Initialize turns Items into list
 * items bound to ValueSelectedCommand. Tapping an item marks it selected on every row, then saves
 * after a short pause. Saving writes the choice back into the same SelectItem, may store its key
 * part in the preferences cache, and closes with that object; Cancel closes with null.
 */
using System;
using MvvmCross.Navigation;
using MvvmCross.Commands;
using MvvmCross.Logging;
using Torraria.Domain.Models;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Core.ViewModels.ListItemModels;

namespace Torraria.Core.ViewModels
{
    public class MultiValuePickerViewModel : NavigationViewModel<SelectItem, SelectItem>
    {
        private readonly IPreferencesCache _preferencesCache;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// The parameter from Prepare; the label and Items properties read through it, so they work
        /// only after Prepare.
        /// </summary>
        private SelectItem _selectItem;
        private string _selectedItem;
        private IList<IMultiValuePickerListItem> _multiValuePickerListItems;

        public string CancelLabel => _selectItem.CancelButtontext;

        public string SaveLabel => _selectItem.ConfirmButtontext;

        public IEnumerable<string> Items => _selectItem.Items;

        public string SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (Equals(_selectedItem, value))
                    return;

                _selectedItem = value;
                RaisePropertyChanged(() => SelectedItem);
            }
        }

        public MultiValuePickerViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService, IPreferencesCache preferencesCache, IAnalyticsService analyticsService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            _preferencesCache = preferencesCache;
            _analyticsService = analyticsService;
            ValueSelectedCommand = new MvxAsyncCommand<IMultiValuePickerListItem>(ValueSelected);
            SaveSelectionCommand = new MvxAsyncCommand(SaveSelection);
            CancelCommand = new MvxAsyncCommand(Cancel);
        }

        public override void Prepare(SelectItem parameter)
        {
            _selectItem = parameter;
            SelectedItem = _selectItem.SelectedItem;
            Title = _selectItem.Title;
        }

        public override Task Initialize()
        {
            try
            {
                // If building the items throws, the exception goes to analytics and
                // MultiValuePickerListItems stays null instead of failing the page.
                MultiValuePickerListItems = MultiValuePickerListItem.GenerateListItems(Items, SelectedItem, ValueSelectedCommand);
            }
            catch (Exception e)
            {
                _analyticsService.TrackException(e);
            }
            return base.Initialize();
        }

        public IMvxAsyncCommand SaveSelectionCommand { get; }
        private async Task SaveSelection()
        {
            _selectItem.SelectedItem = SelectedItem;

            // Exceptions in this block are swallowed, such as a null SelectedItem reaching Split
            // or a CacheKey that fails as a format string, so the page still closes with the
            // updated SelectItem.
            try
            {
                if (!string.IsNullOrEmpty(_selectItem.CacheKey))
                {
                    // Only the text before the first colon is stored; for example, "A:Label" gives
                    // "A".
                    var selectedValue = SelectedItem.Split(':')[0];
                    if (!string.IsNullOrEmpty(selectedValue))
                    {
                        // CacheKey is used as a format string with the title as argument {0}, so
                        // each title gets its own preference entry.
                        _preferencesCache.Insert(string.Format(_selectItem.CacheKey, _selectItem.Title), selectedValue);
                    }
                }
            }
            catch (Exception)
            { }

            await NavigationService.Close(this, _selectItem);
        }

        public IMvxAsyncCommand CancelCommand { get; }
        private async Task Cancel()
        {
            // A null result leaves the caller's SelectItem unchanged.
            await NavigationService.Close(this, null);
        }

        public IList<IMultiValuePickerListItem> MultiValuePickerListItems
        {
            get => _multiValuePickerListItems;
            set
            {
                if (Equals(MultiValuePickerListItems, value))
                    return;

                _multiValuePickerListItems = value;
                RaisePropertyChanged(() => MultiValuePickerListItems);
            }
        }

        public IMvxAsyncCommand<IMultiValuePickerListItem> ValueSelectedCommand { get; }

        private async Task ValueSelected(IMultiValuePickerListItem multiValuePickerListItem)
        {
            SelectedItem = multiValuePickerListItem.Value;

            foreach (var item in MultiValuePickerListItems)
            {
                // Every row gets the new value, so all rows can update their selected state, not
                // just the tapped one.
                item.SelectedValue = SelectedItem;
            }
            // Waits 500 ms before saving and closing, so the new selection is visible briefly.
            await Task.Delay(500);
            await SaveSelection();
        }
    }
}
