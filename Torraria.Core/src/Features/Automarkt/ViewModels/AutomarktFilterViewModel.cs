/*
 * Builds the car-advert filter screen from the filter stored in the filter service and writes each
 * change straight back to it. Initialize reads the stored filter into _automarktFilter. It then
 * builds one picker each for make, model, price, construction year and mileage, plus toggle lists
 * for transmission and fuel, and fetches the result count, with LoadingFilters raised for the
 * duration. A picker command opens a value picker through navigation. When the user picks a new
 * value, UpdateFilters copies every input into _automarktFilter, stores it and runs the whole
 * initialization again, so every input and the count are rebuilt from the stored filter. In every
 * picker, key 0 means All and maps to null, meaning no constraint.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using Torraria.Core.Services.Contracts;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Automarkt;
using Torraria.Services.Extensions;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using Torraria.Services.Features.Automarkt.Service;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.MarketValuation.Localization;

namespace Torraria.Core.Features.Automarkt.ViewModels
{
    /// <summary>
    /// Screen state lives in the picker and option-list properties. NavigationService and CloseView
    /// come from NavigationViewModel. The pickers are null until Initialize has run.
    /// </summary>
    public sealed class AutomarktFilterViewModel : NavigationViewModel
    {
        private readonly IAutomarktFilterService _automarktFilterService;
        private readonly IAutomarktService _automarktService;
        private readonly ILocalizationService _localizationService;
        private readonly IUserDialogService _userDialogService;
        /// <summary>
        /// Filter shared by all Create methods, which read it to set initial selections, and by
        /// UpdateFilters, which writes into it. It is replaced with the service's copy on every
        /// InitializeFilters.
        /// </summary>
        private AutomarktAdvertisementsFilter _automarktFilter;

        public string SearchLabel => AppResources.Search;
        public IMvxAsyncCommand ResetFilterCommand { get; }
        public IMvxAsyncCommand SearchCommand { get; }

        private IMultiChoiceFormInputListItem _makeMultiChoiceInput;
        /// <summary>
        /// Raises a change only when a different instance is assigned. Each rebuild creates a new
        /// MultiChoiceFormInputListItem, so every InitializeFilters re-raises all picker
        /// properties.
        /// </summary>
        public IMultiChoiceFormInputListItem MakeMultiChoiceInput { get => _makeMultiChoiceInput; private set { if (Equals(_makeMultiChoiceInput, value)) return; _makeMultiChoiceInput = value; RaisePropertyChanged(() => MakeMultiChoiceInput); } }

        private IMultiChoiceFormInputListItem _modelMultiChoiceInput;
        public IMultiChoiceFormInputListItem ModelMultiChoiceInput { get => _modelMultiChoiceInput; private set { if (Equals(_modelMultiChoiceInput, value)) return; _modelMultiChoiceInput = value; RaisePropertyChanged(() => ModelMultiChoiceInput); } }

        public string ResetLabel => AppResources.Reset;

        private bool _loadingFilters;
        /// <summary>
        /// True while InitializeFilters runs, including rebuilds triggered by Reset or by any
        /// picker or toggle change.
        /// </summary>
        public bool LoadingFilters { get => _loadingFilters; private set { if (_loadingFilters == value) return; _loadingFilters = value; RaisePropertyChanged(() => LoadingFilters); } }

        public string ResultsLabel => AppResources.Results;
        private string _resultsCounts;
        /// <summary>
        /// Holds the already formatted count text, and compares ordinally so an unchanged count
        /// raises nothing.
        /// </summary>
        public string ResultsCounts { get => _resultsCounts; private set { if (string.Equals(_resultsCounts, value, StringComparison.Ordinal)) return; _resultsCounts = value; RaisePropertyChanged(() => ResultsCounts); } }

        public IMvxAsyncCommand SaveFilterCommand { get; }
        public string SaveLabel => AppResources.Save;
        public string MakeAndModelLabel => AppResources.MakeAndModel;
        public string ToLabel => AppResources.To;
        public string PriceLabel => MarketValuationResources.Price;

        private IMultiChoiceFormInputListItem _minPriceMultiChoiceInput;
        public IMultiChoiceFormInputListItem MinPriceMultiChoiceInput { get => _minPriceMultiChoiceInput; private set { if (Equals(_minPriceMultiChoiceInput, value)) return; _minPriceMultiChoiceInput = value; RaisePropertyChanged(() => MinPriceMultiChoiceInput); } }

        private IMultiChoiceFormInputListItem _maxPriceMultiChoiceInput;
        public IMultiChoiceFormInputListItem MaxPriceMultiChoiceInput { get => _maxPriceMultiChoiceInput; private set { if (Equals(_maxPriceMultiChoiceInput, value)) return; _maxPriceMultiChoiceInput = value; RaisePropertyChanged(() => MaxPriceMultiChoiceInput); } }

        private IMultiChoiceFormInputListItem _minConstructionYearFormInput;
        public IMultiChoiceFormInputListItem MinConstructionYearFormInput { get => _minConstructionYearFormInput; private set { if (Equals(_minConstructionYearFormInput, value)) return; _minConstructionYearFormInput = value; RaisePropertyChanged(() => MinConstructionYearFormInput); } }

        public string ConstructionYearLabel => AppResources.ConstructionYear;

        private IMultiChoiceFormInputListItem _maxConstructionYearFormInput;
        public IMultiChoiceFormInputListItem MaxConstructionYearFormInput { get => _maxConstructionYearFormInput; private set { if (Equals(_maxConstructionYearFormInput, value)) return; _maxConstructionYearFormInput = value; RaisePropertyChanged(() => MaxConstructionYearFormInput); } }

        public string MileageLabel => AppResources.Mileage;

        private IMultiChoiceFormInputListItem _minMileageFormInput;
        public IMultiChoiceFormInputListItem MinMileageFormInput { get => _minMileageFormInput; private set { if (Equals(_minMileageFormInput, value)) return; _minMileageFormInput = value; RaisePropertyChanged(() => MinMileageFormInput); } }

        private IMultiChoiceFormInputListItem _maxMileageFormInput;
        public IMultiChoiceFormInputListItem MaxMileageFormInput { get => _maxMileageFormInput; private set { if (Equals(_maxMileageFormInput, value)) return; _maxMileageFormInput = value; RaisePropertyChanged(() => MaxMileageFormInput); } }

        private List<AutomarktFilterOptionViewModel> _transmissionFilterOptions;
        /// <summary>
        /// A rebuild always assigns a new list, so the change is raised even when the options are
        /// the same.
        /// </summary>
        public List<AutomarktFilterOptionViewModel> TransmissionFilterOptions { get => _transmissionFilterOptions; private set { if (Equals(TransmissionFilterOptions, value)) return; _transmissionFilterOptions = value; RaisePropertyChanged(() => TransmissionFilterOptions); } }

        public string TransmissionLabel => AppResources.Transmission;

        private List<AutomarktFilterOptionViewModel> _fuelFilterOptions;
        /// <summary>
        /// The setter is public here, while the transmission list's setter is private.
        /// </summary>
        public List<AutomarktFilterOptionViewModel> FuelFilterOptions { get => _fuelFilterOptions; set { if (Equals(FuelFilterOptions, value)) return; _fuelFilterOptions = value; RaisePropertyChanged(() => FuelFilterOptions); } }
        public string FuelLabel => AppResources.Fuel;

        private async Task SaveFilter()
        {
            await _userDialogService.AlertAsync("Not yet implemented");
        }

        /// <summary>
        /// Every change was already stored by UpdateFilters as it happened, so searching only has
        /// to close the screen.
        /// </summary>
        private Task Search()
        {
            return CloseView();
        }

        /// <summary>
        /// MvvmCross lifecycle entry point; the first build of all inputs and the count happens
        /// here.
        /// </summary>
        public override async Task Initialize()
        {
            await InitializeFilters();
        }

        /// <summary>
        /// Shared rebuild path for Initialize, ResetFilter and UpdateFilters. It always re-reads
        /// the filter from the service rather than trusting the in-memory copy.
        /// </summary>
        private async Task InitializeFilters()
        {
            try
            {
                // The finally block clears the flag even if the service or the count request
                // throws, so the loading indicator cannot stay on.
                LoadingFilters = true;
                // Must come before the input builders run, since they all read _automarktFilter.
                _automarktFilter = _automarktFilterService.GetFilter();
                // SetAllFormInputs runs its builders synchronously before SetAdvertCount starts,
                // so only the count request is truly awaited.
                await Task.WhenAll(SetAllFormInputs(), SetAdvertCount());
            }
            finally
            {
                LoadingFilters = false;
            }
        }

        private async Task SetBrandsAndModels()
        {
              await _automarktService.GetAutomarktAdvertisements(0, false);
        }


        private async Task SetAdvertCount()
        {
            var count = await _automarktService.GetAutomarktAdvertisementsCount(false);
            // A failed count result is shown as 0 instead of surfacing an error.
            var data = count.Success ? count.Value.Count : 0;
            // N0 gives group separators and no decimals in the app's culture. For example, 12345
            // becomes "12,345" in an English culture and "12.345" in a Dutch one.
            ResultsCounts = data.ToString("N0", AppResources.Culture);
        }

        private async Task ResetFilter()
        {
            var confirmConfig = new ConfirmConfig
            {
                OkText = AppResources.Reset,
                CancelText = AppResources.Cancel,
                Title = AppResources.ConfirmResetFilterTitle,
                Message = AppResources.ConfirmResetFilterMessage
            };

            // Cancelling the dialog leaves the stored filter and all inputs untouched.
            if (!await _userDialogService.ConfirmAsync(confirmConfig)) return;
            // InitializeFilters reads the filter back from the service, so the empty filter has to
            // be stored first for the inputs to rebuild as All.
            _automarktFilterService.UpdateFilter(new AutomarktAdvertisementsFilter());
            await InitializeFilters();
        }

        /// <summary>
        /// Rewrites every field from the current inputs, not just the one that changed, then stores
        /// the filter and rebuilds the screen.
        /// </summary>
        private async Task UpdateFilters()
        {
            // Make and model keys are positions in a sorted list, not values, so the key is mapped
            // back to the option text. Key 0 (All) becomes null.
            _automarktFilter.Brand = MakeMultiChoiceInput.SelectedKey != 0d ? MakeMultiChoiceInput.KeyValueOptions[MakeMultiChoiceInput.SelectedKey] : null;
            _automarktFilter.Model = ModelMultiChoiceInput.SelectedKey != 0d ? ModelMultiChoiceInput.KeyValueOptions[ModelMultiChoiceInput.SelectedKey] : null;
            // Price, year and mileage keys are the option values themselves, so the double key
            // cast to int is the stored bound. For example, key 5000d gives MinPrice 5000, and key
            // 0 gives null.
            _automarktFilter.MinPrice = MinPriceMultiChoiceInput.SelectedKey != 0d ? (int?)MinPriceMultiChoiceInput.SelectedKey : null;
            _automarktFilter.MaxPrice = MaxPriceMultiChoiceInput.SelectedKey != 0d ? (int?)MaxPriceMultiChoiceInput.SelectedKey : null;
            _automarktFilter.MinConstructionYear = MinConstructionYearFormInput.SelectedKey != 0d ? (int?)MinConstructionYearFormInput.SelectedKey : null;
            _automarktFilter.MaxConstructionYear = MaxConstructionYearFormInput.SelectedKey != 0d ? (int?)MaxConstructionYearFormInput.SelectedKey : null;
            _automarktFilter.MinKilometers = MinMileageFormInput.SelectedKey != 0d ? (int?)MinMileageFormInput.SelectedKey : null;
            _automarktFilter.MaxKilometers = MaxMileageFormInput.SelectedKey != 0d ? (int?)MaxMileageFormInput.SelectedKey : null;
            // Only the keys of toggled-on options are kept. With none selected, an empty array is
            // stored, not null.
            _automarktFilter.Transmissions = TransmissionFilterOptions.Where(x => x.IsSelected).Select(x => x.Key).ToArray();
            _automarktFilter.FuelTypes = FuelFilterOptions.Where(x => x.IsSelected).Select(x => x.Key).ToArray();
            _automarktFilterService.UpdateFilter(_automarktFilter);

            // The rebuild replaces every input, so the new selections come from the stored filter
            // rather than from the old input objects.
            await InitializeFilters();
        }

        private Task SetAllFormInputs()
        {
            // Each builder returns a completed task after doing its work synchronously, so WhenAll
            // only joins them; no builder depends on another's output.
            return Task.WhenAll(CreateMakeFormInput(),
                CreateModelFormInput(),
                CreateMinPriceFormInput(),
                CreateMaxPriceFormInput(),
                CreateMinConstructionYearFormInput(),
                CreateMaxConstructionYearFormInput(),
                CreateMinMileageFormInput(),
                CreateMaxMileageFormInput(),
                CreateTransmissionOptions(),
                CreateFuelOptions());
        }

        private Task CreateTransmissionOptions()
        {
            var options = _automarktFilterService.GetTransmissionOptions();
            // Labels are looked up in AppResources under TransmissionType_ plus the key. An option
            // starts selected when the stored Transmissions contains its key, and a null array
            // counts as none selected.
            TransmissionFilterOptions = options.Select(x =>
                new AutomarktFilterOptionViewModel(x,
                    _localizationService.Translate($"TransmissionType_{x}", "AppResources"),
                    _automarktFilter.Transmissions?.Contains(x) ?? false,
                    new MvxAsyncCommand(async () => await TransmissionOptionSelected(x))))
                .ToList();
            return Task.CompletedTask;
        }

        private Task CreateFuelOptions()
        {
            var options = _automarktFilterService.GetFuelOptions();
            // Built the same way as the transmission list, with FuelType_ resource keys and the
            // stored FuelTypes array.
            FuelFilterOptions = options.Select(x =>
                new AutomarktFilterOptionViewModel(x,
                    _localizationService.Translate($"FuelType_{x}", "AppResources"),
                    _automarktFilter.FuelTypes?.Contains(x) ?? false,
                    new MvxAsyncCommand(async () => await FuelOptionSelected(x))))
                .ToList();
            return Task.CompletedTask;
        }

        private async Task FuelOptionSelected(string fuelKey)
        {
            // The lookup is done on the current list because rebuilds replace the option objects.
            // An unknown key is ignored.
            var option = FuelFilterOptions.FirstOrDefault(x => x.Key == fuelKey);
            if (option == null) return;
            // Flips the option in place so UpdateFilters sees the new state when it gathers the
            // selected keys.
            option.IsSelected = !option.IsSelected;
            await UpdateFilters();
        }

        private async Task TransmissionOptionSelected(string transmissionKey)
        {
            var option = TransmissionFilterOptions.FirstOrDefault(x => x.Key == transmissionKey);
            if (option == null) return;
            option.IsSelected = !option.IsSelected;
            await UpdateFilters();
        }

        private Task CreateMakeFormInput()
        {
            var makeOptions = _automarktFilterService.GetMakeOptions();
            // Key 0 is reserved for All, so real makes are numbered from 1.
            var pairs = new Dictionary<double, string>
            {
                {0, AppResources.All}
            };
            // Makes are sorted and numbered by position. For example, Volvo and Audi become 1 Audi
            // and 2 Volvo. A key therefore only identifies a make within the list built here.
            var sortedOptions = makeOptions.OrderBy(x => x)
                                      .Select((make, index) => new KeyValuePair<double, string>(index + 1, make))
                                      .ToDictionary(x => x.Key, x => x.Value);
            pairs.AddRange(sortedOptions);

            // An unset brand selects All and leaves the picker marked unanswered.
            var selectedOption = string.IsNullOrEmpty(_automarktFilter.Brand) ? AppResources.All : _automarktFilter.Brand;
            MakeMultiChoiceInput = new MultiChoiceFormInputListItem(pairs)
            {
                Title = AppResources.Make,
                SelectedOption = selectedOption,
                IsAnswered = !string.IsNullOrEmpty(_automarktFilter.Brand),
            };

            MakeMultiChoiceInput.SetMultipleTextValueCommand = new MvxAsyncCommand(async () =>
            {
                var selectedItem = await SetMultipleTextValue(MakeMultiChoiceInput);
                // A cancelled pick, or one that repeats the current value, returns null and skips
                // the store-and-rebuild.
                if (string.IsNullOrEmpty(selectedItem)) return;
                // The model picker is set back to All before UpdateFilters reads the pickers, so a
                // make change clears the model choice.
                ModelMultiChoiceInput.SelectedOption = AppResources.All;
                await UpdateFilters();
            });

            return Task.CompletedTask;
        }

        private Task CreateModelFormInput()
        {
            var modelOptions = _automarktFilterService.GetModelOptions();
            var pairs = new Dictionary<double, string>
            {
                {0, AppResources.All}
            };
            // Same position numbering as makes, starting at 1 after the All entry.
            var sortedOptions = modelOptions.OrderBy(x => x)
                                      .Select((make, index) => new KeyValuePair<double, string>(index + 1, make))
                                      .ToDictionary(x => x.Key, x => x.Value);
            pairs.AddRange(sortedOptions);

            var selectedOption = string.IsNullOrEmpty(_automarktFilter.Model) ? AppResources.All : _automarktFilter.Model;
            ModelMultiChoiceInput = new MultiChoiceFormInputListItem(pairs)
            {
                Title = AppResources.Model,
                SelectedOption = selectedOption,
                IsAnswered = !string.IsNullOrEmpty(_automarktFilter.Model),
            };

            ModelMultiChoiceInput.SetMultipleTextValueCommand = new MvxAsyncCommand(async () =>
            {
                var selectedItem = await SetMultipleTextValue(ModelMultiChoiceInput);
                if (string.IsNullOrEmpty(selectedItem)) return;
                await UpdateFilters();
            });

            return Task.CompletedTask;
        }

        private Task CreateMinPriceFormInput()
        {
            var minPriceOptions = _automarktFilterService.GetMinimumPriceOptions();
            var pairs = new Dictionary<double, string>
            {
                {0, AppResources.All}
            };
            // The key is the price itself and the label is its euro display text. This is what
            // lets UpdateFilters cast the key straight back to MinPrice.
            var sortedOptions = minPriceOptions.Select((price, _) => new KeyValuePair<double, string>(price, price.ToDisplayInEuros())).ToDictionary(x => x.Key, x => x.Value);
            pairs.AddRange(sortedOptions);

            // An unset minimum selects All; a set one is shown through the same euro display
            // extension used for the labels.
            var selectedOption = _automarktFilter.MinPrice.HasValue ? _automarktFilter.MinPrice.ToDisplayInEuros() : AppResources.All;
            MinPriceMultiChoiceInput = new MultiChoiceFormInputListItem(pairs)
            {
                Title = AppResources.MinimumPrice,
                SelectedOption = selectedOption,
                IsAnswered = _automarktFilter.MinPrice.HasValue,
            };

            MinPriceMultiChoiceInput.SetMultipleTextValueCommand = new MvxAsyncCommand(async () =>
            {
                var selectedItem = await SetMultipleTextValue(MinPriceMultiChoiceInput);
                if (string.IsNullOrEmpty(selectedItem)) return;
                await UpdateFilters();
            });

            return Task.CompletedTask;
        }

        private Task CreateMaxPriceFormInput()
        {
            var maxPriceOptions = _automarktFilterService.GetMaximumPriceOptions();
            var pairs = new Dictionary<double, string>
            {
                {0, AppResources.All}
            };
            // Same key-is-the-value scheme as the minimum price picker.
            var sortedOptions = maxPriceOptions.Select((price, _) => new KeyValuePair<double, string>(price, price.ToDisplayInEuros())).ToDictionary(x => x.Key, x => x.Value);
            pairs.AddRange(sortedOptions);

            var selectedOption = _automarktFilter.MaxPrice.HasValue ? _automarktFilter.MaxPrice.ToDisplayInEuros() : AppResources.All;
            MaxPriceMultiChoiceInput = new MultiChoiceFormInputListItem(pairs)
            {
                Title = AppResources.MaximumPrice,
                SelectedOption = selectedOption,
                IsAnswered = _automarktFilter.MaxPrice.HasValue,
            };

            MaxPriceMultiChoiceInput.SetMultipleTextValueCommand = new MvxAsyncCommand(async () =>
            {
                var selectedItem = await SetMultipleTextValue(MaxPriceMultiChoiceInput);
                if (string.IsNullOrEmpty(selectedItem)) return;
                await UpdateFilters();
            });

            return Task.CompletedTask;
        }

        private Task CreateMinConstructionYearFormInput()
        {
            var minConstructionYearOptions = _automarktFilterService.GetMinimumConstructionYearOptions();
            var pairs = new Dictionary<double, string>
            {
                {0, AppResources.All}
            };
            // Year labels are formatted with the invariant culture, so they carry no group
            // separators.
            var sortedOptions = minConstructionYearOptions.Select((year, _) => new KeyValuePair<double, string>(year, year.ToString(CultureInfo.InvariantCulture))).ToDictionary(x => x.Key, x => x.Value);
            pairs.AddRange(sortedOptions);

            // Shows the stored year as text, or All when no minimum year is set.
            var selectedOption = _automarktFilter.MinConstructionYear.HasValue ? _automarktFilter.MinConstructionYear.Value.ToString() : AppResources.All;
            MinConstructionYearFormInput = new MultiChoiceFormInputListItem(pairs)
            {
                Title = AppResources.MinimumConstructionYear,
                SelectedOption = selectedOption,
                IsAnswered = _automarktFilter.MinConstructionYear.HasValue,
            };

            MinConstructionYearFormInput.SetMultipleTextValueCommand = new MvxAsyncCommand(async () =>
            {
                var selectedItem = await SetMultipleTextValue(MinConstructionYearFormInput);
                if (string.IsNullOrEmpty(selectedItem)) return;
                await UpdateFilters();
            });

            return Task.CompletedTask;
        }

        private Task CreateMaxConstructionYearFormInput()
        {
            var maxConstructionYearOptions = _automarktFilterService.GetMaximumConstructionYearOptions();
            var pairs = new Dictionary<double, string>
            {
                {0, AppResources.All}
            };
            var sortedOptions = maxConstructionYearOptions.Select((year, _) => new KeyValuePair<double, string>(year, year.ToString(CultureInfo.InvariantCulture))).ToDictionary(x => x.Key, x => x.Value);
            pairs.AddRange(sortedOptions);

            var selectedOption = _automarktFilter.MaxConstructionYear.HasValue ? _automarktFilter.MaxConstructionYear.Value.ToString() : AppResources.All;
            MaxConstructionYearFormInput = new MultiChoiceFormInputListItem(pairs)
            {
                Title = AppResources.MaximumConstructionYear,
                SelectedOption = selectedOption,
                IsAnswered = _automarktFilter.MaxConstructionYear.HasValue,
            };

            MaxConstructionYearFormInput.SetMultipleTextValueCommand = new MvxAsyncCommand(async () =>
            {
                var selectedItem = await SetMultipleTextValue(MaxConstructionYearFormInput);
                if (string.IsNullOrEmpty(selectedItem)) return;
                await UpdateFilters();
            });

            return Task.CompletedTask;
        }

        private Task CreateMinMileageFormInput()
        {
            var minMileageOptions = _automarktFilterService.GetMinimumMileageOptions();
            var pairs = new Dictionary<double, string>
            {
                {0, AppResources.All}
            };
            // The key is the mileage value; the label comes from the kilometre display extension.
            var sortedOptions = minMileageOptions.Select((mileage, _) => new KeyValuePair<double, string>(mileage, mileage.ToDisplayInKilometers()))
                                                 .ToDictionary(x => x.Key, x => x.Value);
            pairs.AddRange(sortedOptions);

            // The label is found by looking up the stored kilometres as a key. The stored value
            // must therefore be one of the service's minimum mileage options, or the indexer
            // throws.
            var selectedOption = _automarktFilter.MinKilometers.HasValue ?
                sortedOptions[_automarktFilter.MinKilometers.Value] : AppResources.All;
            MinMileageFormInput = new MultiChoiceFormInputListItem(pairs)
            {
                Title = AppResources.MinimumMileage,
                SelectedOption = selectedOption,
                IsAnswered = _automarktFilter.MinKilometers.HasValue,
            };

            MinMileageFormInput.SetMultipleTextValueCommand = new MvxAsyncCommand(async () =>
            {
                var selectedItem = await SetMultipleTextValue(MinMileageFormInput);
                if (string.IsNullOrEmpty(selectedItem)) return;
                await UpdateFilters();
            });

            return Task.CompletedTask;
        }

        private Task CreateMaxMileageFormInput()
        {
            var maxMileageOptions = _automarktFilterService.GetMaximumMileageOptions();
            var pairs = new Dictionary<double, string>
            {
                {0, AppResources.All}
            };
            var sortedOptions = maxMileageOptions.Select((mileage, _) => new KeyValuePair<double, string>(mileage, mileage.ToDisplayInKilometers()))
                                                 .ToDictionary(x => x.Key, x => x.Value);
            pairs.AddRange(sortedOptions);

            // Same lookup as the minimum mileage: the stored maximum must be one of the maximum
            // mileage options.
            var selectedOption = _automarktFilter.MaxKilometers.HasValue ?
                sortedOptions[_automarktFilter.MaxKilometers.Value] : AppResources.All;
            MaxMileageFormInput = new MultiChoiceFormInputListItem(pairs)
            {
                Title = AppResources.MaximumMileage,
                SelectedOption = selectedOption,
                IsAnswered = _automarktFilter.MaxKilometers.HasValue,
            };

            MaxMileageFormInput.SetMultipleTextValueCommand = new MvxAsyncCommand(async () =>
            {
                var selectedItem = await SetMultipleTextValue(MaxMileageFormInput);
                if (string.IsNullOrEmpty(selectedItem)) return;
                await UpdateFilters();
            });

            return Task.CompletedTask;
        }

        /// <summary>
        /// Opens the shared picker for any of the pickers and returns the new text, or null when
        /// nothing changed. Callers use that null to skip UpdateFilters.
        /// </summary>
        private async Task<string> SetMultipleTextValue(IMultiChoiceFormInputListItem multiChoiceFormInputListItem)
        {
            var arguments = new SelectItem
            {
                Title = multiChoiceFormInputListItem.Title,
                ConfirmButtontext = AppResources.Okay,
                CancelButtontext = AppResources.Cancel,
                Items = multiChoiceFormInputListItem.Options,
                SelectedItem = multiChoiceFormInputListItem.SelectedOption
            };

            // Waits until the picker view closes. A null result means it closed without returning
            // a selection.
            var selectedItem = await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(arguments);

            // Choosing the already selected value counts as no change, which avoids a needless
            // store-and-rebuild.
            if (selectedItem == null || selectedItem.SelectedItem == multiChoiceFormInputListItem.SelectedOption) return null;

            // The new text is written into the input before returning, so UpdateFilters reads the
            // updated selection.
            multiChoiceFormInputListItem.SelectedOption = selectedItem.SelectedItem;
            return multiChoiceFormInputListItem.SelectedOption;
        }

        public AutomarktFilterViewModel(IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IAutomarktFilterService automarktAutomarktFilterService,
            IUserDialogService userDialogService,
            IAutomarktService automarktService,
            ILocalizationService localizationService) : base(mvxLogProvider, mvxNavigationService)
        {
            _automarktFilterService = automarktAutomarktFilterService;
            _userDialogService = userDialogService;
            _automarktService = automarktService;
            _localizationService = localizationService;
            // Commands are built here, while the inputs they use are only created once Initialize
            // has run.
            SearchCommand = new MvxAsyncCommand(Search);
            ResetFilterCommand = new MvxAsyncCommand(ResetFilter);
            SaveFilterCommand = new MvxAsyncCommand(SaveFilter);
        }
    }
}
