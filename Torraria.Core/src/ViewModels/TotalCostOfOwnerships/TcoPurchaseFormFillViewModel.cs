/*
 * Drives a screen that either shows a car's stored total-cost-of-ownership result or a form for
 * requesting a new one. Prepare takes the plate and product id, and Initialize then loads the car
 * report. Initialize shows the result view when a stored result is found for that id, and the form
 * otherwise. Both modes share the InputListitems property and the GetTcoLabel/GetTcoCommand pair
 * and swap them out: the result view's command rebuilds the form, while the form's command sends a
 * request and, on success, switches back to a fresh result view. Each picker input opens a value
 * picker page and writes the chosen option back into its item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Dto.CarReports;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.TotalCostOfOwnerships
{
    public class TcoPurchaseFormFillViewModel : NavigationViewModel<TcoPurchaseFormFillViewModelParameter>
    {
        private string _getTcoLabel;
        public string GetTcoLabel
        {
            get => _getTcoLabel;
            set
            {
                if (string.Equals(_getTcoLabel, value, StringComparison.Ordinal))
                    return;

                _getTcoLabel = value;
                RaisePropertyChanged(() => GetTcoLabel);
            }
        }

        /// <summary>
        /// TcoId is only another name for ProductId, so a stored result is looked up by the product
        /// id given to Prepare; that is why the ProductId setter raises change notifications for
        /// both properties.
        /// </summary>
        private Guid? TcoId => ProductId;
        private IList<IListItem> _inputListitems;
        public IList<IListItem> InputListitems
        {
            get => _inputListitems;
            set
            {
                // A freshly built list is a new reference, so each rebuild of the form or result
                // view notifies the bound list even if the content looks the same.
                if (Equals(InputListitems, value))
                    return;

                _inputListitems = value;
                RaisePropertyChanged(() => InputListitems);
            }
        }

        /// <summary>
        /// These four inputs make up the form list and are read by GetTcoRequest. They are replaced
        /// by new items every time the form is rebuilt, so earlier selections do not carry over.
        /// </summary>
        private IMultiChoiceFormInputListItem _currentKilometersFormInput;
        private IMultiChoiceFormInputListItem _expectedKilometersPerYearFormInput;
        private IMultiChoiceFormInputListItem _expectedPossessionOfCarInMonthsFormInput;
        private IMultiChoiceFormInputListItem _currentCarNumberOfMonthsInPossessionFormInput;



        private IMultiChoiceFormInputListItem _refinedFinancingInterestRatePercentage;
        private IMultiChoiceFormInputListItem _refinedMoneyBorrowedForNewCar;
        private IMultiChoiceFormInputListItem _refinedInsuranceType;
        private IMultiChoiceFormInputListItem _refinedNumberOfDamageFreeYears;
        private IMultiChoiceFormInputListItem _refinedTireCondition;

        /// <summary>
        /// Set in Initialize; both list builders read its Car, so it must be loaded before either
        /// of them runs.
        /// </summary>
        private CarReport _carReport;
        private readonly ICarService _carService;
        private readonly ITotalCostOfOwnershipService _totalCostOfOwnershipService;
        private readonly IUserDialogService _userDialogService;



        public TcoPurchaseFormFillViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService, ICarService carService, ITotalCostOfOwnershipService totalCostOfOwnershipService, IUserDialogService userDialogService) : base(mvxLogProvider, mvxNavigationService)
        {
            // Until one of the list builders runs, the command points at GetTco; each builder then
            // reassigns it to suit its own mode.
            GetTcoCommand = new MvxAsyncCommand(GetTco);
            _carService = carService;
            _totalCostOfOwnershipService = totalCostOfOwnershipService;
            _userDialogService = userDialogService;
            Title = AppResources.TotalCostOfOwnership;
        }


        /// <summary>
        /// Prepare runs before Initialize, so the plate and id are already in place when the car
        /// report and any stored result are fetched.
        /// </summary>
        public override void Prepare(TcoPurchaseFormFillViewModelParameter parameter)
        {
            CarLicensePlateNumber = parameter.LicensePlateNumber;
            ProductId = parameter.ProductId;
        }


        public override async Task Initialize()
        {
            try
            {
                // Loading is hidden in the finally block, so a failing fetch does not leave the
                // overlay on screen; the exception itself still propagates to the caller.
                _userDialogService.ShowLoading(AppResources.Loading);
                _carReport = await _carService.GetCarReport(CarLicensePlateNumber, false);
                InputListitems = await CreateInputListItems();
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        private async Task<IList<IListItem>> CreateInputListItems()
        {
            // Falls back to the empty form in two cases: when no id was supplied, and when the
            // service returns null for the given id.
            if (TcoId != null)
            {
                var tco = await _totalCostOfOwnershipService.GetTotalCostOfOwnership(TcoId, false);
                if (tco != null)
                {
                    return GetFilledTcoListItems(tco);
                }
            }

            return GetTcoFormFillListItems();
        }

        /// <summary>
        /// Builds the read-only result view in a fixed order: the car, the totals, the cost
        /// breakdown, then the input variables. It also rewires the button so that it starts a new
        /// check.
        /// </summary>
        private IList<IListItem> GetFilledTcoListItems(TotalCostOfOwnership totalCostOfOwnership)
        {
            var listItems = new List<IListItem>
            {
                new CarListItem(_carReport.Car),
                new CarReportSectionSubHeaderCell(new CarReportSubHeaderCell
                {
                    Label = AppResources.TotalCosts
                })
                {
                    Position = 1
                }
            };

            AddValueCell(listItems, AppResources.TotalMonthlyCostsIncludingFuel, totalCostOfOwnership.TotalCostsIncludingFuel, AppResources.EuroPatternShortDash);
            AddValueCell(listItems, AppResources.TotalMonthlyCostsWithoutFuel, totalCostOfOwnership.TotalCostsWithoutFuel, AppResources.EuroPatternShortDash);

            listItems.Add(new CarReportSectionSubHeaderCell(new CarReportSubHeaderCell
            {
                Label = AppResources.CostsBreakdown
            }));
            AddValueCell(listItems, AppResources.InsuranceCosts, totalCostOfOwnership.CostsInsurance, AppResources.EuroPatternShortDash);
            AddValueCell(listItems, AppResources.RoadTaxCosts, totalCostOfOwnership.CostsRoadTax, AppResources.EuroPatternShortDash);
            AddValueCell(listItems, AppResources.TireCosts, totalCostOfOwnership.CostsTires, AppResources.EuroPatternShortDash);
            AddValueCell(listItems, AppResources.MaintenanceCosts, totalCostOfOwnership.CostsMaintenance, AppResources.EuroPatternShortDash);
            AddValueCell(listItems, AppResources.WriteOffCosts, totalCostOfOwnership.CostsWriteOff, AppResources.EuroPatternShortDash);
            AddValueCell(listItems, AppResources.FuelCosts, totalCostOfOwnership.CostsFuel, AppResources.EuroPatternShortDash);

            // The variables section, header included, appears only when HasAnyBasicInputs is true;
            // even then, each null value in it still produces no row.
            if (totalCostOfOwnership.HasAnyBasicInputs)
            {
                listItems.Add(new CarReportSectionSubHeaderCell(new CarReportSubHeaderCell
                {
                    Label = AppResources.VariablesUsed
                }));

                AddValueCell(listItems, AppResources.CurrentKilometers, totalCostOfOwnership.CurrentKilometers, AppResources.KilometersPattern);
                AddValueCell(listItems, AppResources.ExpectedKilometersPerYear, totalCostOfOwnership.ExpectedKilometersPerYear, AppResources.KilometersPerYearPattern);
                AddValueCell(listItems, AppResources.ExpectedPossessionOfCarInMonths, totalCostOfOwnership.ExpectedPossessionOfCarInMonths, AppResources.MonthsPattern);
                AddValueCell(listItems, AppResources.CurrentCarNumberOfMonthsInPossession, totalCostOfOwnership.CurrentCarNumberOfMonthsInPossession, AppResources.MonthsPattern);
            }


            // With this label and command, the button on the result view opens a new empty form
            // instead of recalculating.
            GetTcoLabel = AppResources.GetNewCheck;
            GetTcoCommand = new MvxAsyncCommand(GetNewTcoCheck);

            return listItems;
        }

        /// <summary>
        /// Rebuilds the form from scratch, so every picker starts without a selection. Nothing is
        /// awaited here, so an already completed task is returned.
        /// </summary>
        private Task GetNewTcoCheck()
        {
            InputListitems = GetTcoFormFillListItems();
            return Task.FromResult(true);
        }

        /// <summary>
        /// A null value adds no row, so a missing cost figure simply does not appear. Every row
        /// uses the WriteOff cell type, and the value is inserted at the {0} placeholder of the
        /// given pattern.
        /// </summary>
        private void AddValueCell(List<IListItem> listItems, 
            string text, 
            decimal? value, 
            string valuePattern)
        {
            if (value.HasValue)
            {
                var item = new CarReportTextCell(CarReportCellType.WriteOff)
                {
                    Label = text,
                    Text = string.Format(valuePattern, value.Value)
                };

                listItems.Add(new CarReportSectionTextCell(item));
            }
        }

        private IList<IListItem> GetTcoFormFillListItems()
        {
            var carListItem = new CarListItem(_carReport.Car);

            var description = new DescriptionFormInputListItem(AppResources.TcoFormOptionalFieldsDescription);

            // GetValueRange(5000, 60) offers 5000, 10000, and so on up to 295000 km.
            _currentKilometersFormInput = new MultiChoiceFormInputListItem(AppResources.Unknown, GetValueRange(5000, 60), "{0} km")
            {
                Title = AppResources.CurrentKilometers,
                SubTitle = AppResources.CurrentKilometersExplanation
            };

            _expectedKilometersPerYearFormInput = new MultiChoiceFormInputListItem(AppResources.Unknown, GetValueRange(5000, 60), AppResources.KilometersPerYearPattern)
            {
                Title = AppResources.ExpectedKilometersPerYear,
                SubTitle = AppResources.ExpectedKilometersPerYearExplanation
            };

            // GetValueRange(1, 48) offers 1 to 47 months.
            _expectedPossessionOfCarInMonthsFormInput = new MultiChoiceFormInputListItem(AppResources.Unknown, 
                GetValueRange(1, 48), "{0} " + AppResources.Months.ToLower())
            {
                Title = AppResources.ExpectedPossessionOfCarInMonths,
                SubTitle = AppResources.ExpectedPossessionOfCarInMonthsExplanation
            };

            // GetValueRange(1, 500) offers 1 to 499 months.
            _currentCarNumberOfMonthsInPossessionFormInput = new MultiChoiceFormInputListItem(AppResources.NA, 
                GetValueRange(1, 500), "{0} " + AppResources.Months.ToLower())
            {
                Title = AppResources.CurrentCarNumberOfMonthsInPossession,
                SubTitle = AppResources.CurrentCarNumberOfMonthsInPossessionExplanation
            };

            _refinedMoneyBorrowedForNewCar = new MultiChoiceFormInputListItem(GetBooleanKeyValues())
            {
                Title = AppResources.MoneyBorrowedForNewCar,
                SubTitle = AppResources.MoneyBorrowedForNewCarExplanation
            };

            // GetValueRange(0.1, 1000) yields 999 steps, from 0.1 up to 99.9.
            _refinedFinancingInterestRatePercentage = new MultiChoiceFormInputListItem(AppResources.NA, 
                GetValueRange(0.1, 1000), "{0}%")
            {
                Title = AppResources.FinancingInterestRatePercentage,
                SubTitle = AppResources.FinancingInterestRatePercentageExplanation
            };

            _refinedInsuranceType = new MultiChoiceFormInputListItem(GetInsuranceKeyValues())
            {
                Title = AppResources.InsuranceType,
                SubTitle = AppResources.InsuranceTypeExplanation
            };

            _refinedNumberOfDamageFreeYears = new MultiChoiceFormInputListItem(AppResources.Unknown, GetValueRange(1, 500), "{0} " + AppResources.Years.ToLower())
            {
                Title = AppResources.NumberOfDamageFreeYears,
                SubTitle = AppResources.NumberOfDamageFreeYearsExplanation
            };

            _refinedTireCondition = new MultiChoiceFormInputListItem(GetTireConditionKeyValues())
            {
                Title = AppResources.TireCondition,
                SubTitle = AppResources.TireConditionExplanation
            };

            // The form list consists of the car item, the description and the four basic inputs,
            // and nothing else.
            var formInputListItems = new List<IListItem>
            {
                carListItem,
                description,
                _currentKilometersFormInput,
                _expectedKilometersPerYearFormInput,
                _expectedPossessionOfCarInMonthsFormInput,
                _currentCarNumberOfMonthsInPossessionFormInput
            };

            //Because we are extending base formInput type we need to use .OfType to get them all again and set their command
            foreach (var multiChoiceFormInputListItem in formInputListItems.OfType<IMultiChoiceFormInputListItem>())
            {
                // foreach gives each iteration its own variable, so each captured lambda opens the
                // picker for its own item and not for the last one.
                multiChoiceFormInputListItem.SetMultipleTextValueCommand = new MvxAsyncCommand(async () =>
                {
                    await SetMultipleTextValue(multiChoiceFormInputListItem);
                });
            }

            // Points the button back at GetTco, so submitting the form sends a request built from
            // these inputs.
            GetTcoLabel = AppResources.GetTcoLabel;
            GetTcoCommand = new MvxAsyncCommand(GetTco);

            return formInputListItems;
        }

        private async Task SetMultipleTextValue(IMultiChoiceFormInputListItem multiChoiceFormInputListItem)
        {
            // A null item means there is no picker to open, so the call does nothing.
            if (multiChoiceFormInputListItem == null)
            {
                return;
            }

            try
            {
                // Seeds the picker with the item's options and its current selection, so the
                // picker opens on the value already chosen.
                var selectItem = new SelectItem
                {
                    Title = multiChoiceFormInputListItem.Title,
                    ConfirmButtontext = AppResources.Okay,
                    Items = multiChoiceFormInputListItem.Options,
                    SelectedItem = multiChoiceFormInputListItem.SelectedOption
                };

                // The picker page returns a SelectItem; when the result is null, the existing
                // selection is kept.
                var selection = await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(selectItem);
                if (selection != null)
                {
                    multiChoiceFormInputListItem.SelectedOption = selection.SelectedItem;
                }
            }
            catch (NullReferenceException)
            {
                //Don't really care if you can't find the formInput list item or what not. Just don't set it
            }
        }

        /// <summary>
        /// The loop starts at 1 and stops before amount, so it returns amount − 1 multiples of
        /// interval and never includes zero. For example, (1, 4) gives 1, 2, 3 and (5000, 3) gives
        /// 5000, 10000.
        /// </summary>
        private List<double> GetValueRange(double interval, int amount)
        {
            var items = new List<double>();
            for (var i = 1; i < amount; i++)
            {
                items.Add(i * interval);
            }

            return items;
        }

        /// <summary>
        /// Key 0 is the unknown choice; keys 1 to 3 are the insurance categories shown by name.
        /// </summary>
        private Dictionary<double, string> GetInsuranceKeyValues()
        {
            return new Dictionary<double, string>
            {
                {0, AppResources.Unknown },
                {1, "Casco / All-Risk" },
                {2, "WA+ / Beperkt casco" },
                {3, "WA" }
            };
        }

        /// <summary>
        /// Key 0 is the unknown choice; keys 1 to 3 go from good to bad condition.
        /// </summary>
        private Dictionary<double, string> GetTireConditionKeyValues()
        {
            return new Dictionary<double, string>
            {
                {0, AppResources.Unknown },
                {1, AppResources.Good },
                {2, AppResources.Moderate },
                {3, AppResources.Bad },
            };
        }

        /// <summary>
        /// Keys 0 and 1 stand for no and yes.
        /// </summary>
        private Dictionary<double, string> GetBooleanKeyValues()
        {
            return new Dictionary<double, string>
            {
                {0, AppResources.No },
                {1, AppResources.Yes }
            };
        }

        private IMvxAsyncCommand _getTcoCommand;
        public IMvxAsyncCommand GetTcoCommand
        {
            get => _getTcoCommand;
            set
            {
                // Raising the notification lets a bound button pick up a new handler whenever a
                // builder swaps the command.
                if (Equals(_getTcoCommand, value))
                    return;

                _getTcoCommand = value;
                RaisePropertyChanged(() => GetTcoCommand);
            }
        }

        private string _carLicensePlateNumber;
        public string CarLicensePlateNumber
        {
            get => _carLicensePlateNumber;
            private set
            {
                if (string.Equals(_carLicensePlateNumber, value, StringComparison.Ordinal))
                    return;

                _carLicensePlateNumber = value;
                RaisePropertyChanged(() => CarLicensePlateNumber);
            }
        }

        private Guid? _productId;
        public Guid? ProductId
        {
            get => _productId;
            private set
            {
                if (Equals(ProductId, value))
                    return;

                _productId = value;
                RaisePropertyChanged(() => TcoId);
                RaisePropertyChanged(() => ProductId);
            }
        }

        /// <summary>
        /// When the service returns null, the form stays on screen unchanged. On success the result
        /// view replaces it, and the car service is asked to remove the cached car report for this
        /// plate.
        /// </summary>
        private async Task GetTco()
        {
            // Built before the loading overlay appears, so an exception while reading the inputs
            // propagates without the loading calls running.
            var tcoRequest = GetTcoRequest();
            
            try
            {
                _userDialogService.ShowLoading(AppResources.Loading);
                var totalCostOfOwnership = await _totalCostOfOwnershipService.GetTotalCostOfOwnership(tcoRequest);
                if (totalCostOfOwnership != null)
                {
                    InputListitems = GetFilledTcoListItems(totalCostOfOwnership);
                    _carService.RemoveCarReportCache(CarLicensePlateNumber);
                }
            }
            finally
            {
                _userDialogService.HideLoading();                
            }
        }

        /// <summary>
        /// Reads the four basic form inputs, which are assigned only in GetTcoFormFillListItems, so
        /// the form must have been built before this runs. Each SelectedKey passes through
        /// NullIfZero before it is put into the request.
        /// </summary>
        private TotalCostOfOwnershipRequest GetTcoRequest()
        {
            return new TotalCostOfOwnershipRequest
            {
                LicensePlateNumber = CarLicensePlateNumber,
                CurrentKilometers = _currentKilometersFormInput.SelectedKey.NullIfZero(),
                ExpectedKilometersPerYear = _expectedKilometersPerYearFormInput.SelectedKey.NullIfZero(),
                ExpectedPossessionOfCarInMonths = _expectedPossessionOfCarInMonthsFormInput.SelectedKey.NullIfZero(),
                CurrentCarNumberOfMonthsInPossession = _currentCarNumberOfMonthsInPossessionFormInput.SelectedKey.NullIfZero(),
            };
        }
    }

}
