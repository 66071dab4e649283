/*
 * Drives an editor screen for one custom vehicle report, shown as a single flat list: a title
 * cell, an "included" header followed by enabled section cells, then a "removed" header followed
 * by disabled section cells. A section's enabled state comes only from where its cell sits
 * relative to the two headers. Every reorder, clear-all and add-all therefore moves cells inside
 * CustomReportCells and then calls UpdateCellPositions to renumber them and refresh the header
 * texts. Prepare must supply the report before Initialize builds the cells. Save copies the title
 * and positions from the cells back onto the report, validates it and persists it, and closes with
 * a result, as Cancel and Delete also do.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using MvvmCross.Commands;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels;
using Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts;
using Torraria.Core.ViewModels.TorrariaPlusPromotions;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CustomReportConfigurations;
using Torraria.Dto.CarReports;
using Torraria.Services.Services.Contracts;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.CustomVehicleReports
{
    public class CustomVehicleReportViewModel : NavigationViewModel<CustomVehicleReportViewModelParameter, CustomVehicleReportViewModelResult>
    {

        #region Fields

        /// <summary>
        /// Set by every reorder and clear; Cancel only asks the user to confirm discarding changes
        /// when this is true.
        /// </summary>
        private bool _reportHasBeenEdited;
        /// <summary>
        /// Report under edit, taken from the navigation parameter in Prepare; Save writes the
        /// edited title and positions back onto this same instance before persisting it.
        /// </summary>
        private CustomReport _customReport;
        private readonly IUserDialogService _userDialogService;
        private readonly ICustomReportService _customReportService;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private MvxObservableCollection<ICustomReportListItemModel> _customReportCells;

        #endregion
        //---------------------------------------------------------------

        #region Commands

        public IMvxAsyncCommand CancelCommand { get; }
        public IMvxAsyncCommand SaveCommand { get; }
        public IMvxAsyncCommand DeleteCommand { get; }
        public IMvxAsyncCommand ClearEnabledSectionCommand { get; }
        public IMvxAsyncCommand ClearDisabledSectionCommand { get; }

        #endregion
        //---------------------------------------------------------------

        #region Properties

        public string CancelLabel => AppResources.Cancel;
        public string SaveLabel => AppResources.Save;

        /// <summary>
        /// Reads through _customReport, so it is only usable after Prepare has run.
        /// </summary>
        public bool IsNewCustomReport => _customReport.IsNewCustomReport;

        /// <summary>
        /// The setter raises a change only when a different collection instance is assigned; moves
        /// inside the collection are announced by MvxObservableCollection's own change events.
        /// </summary>
        public MvxObservableCollection<ICustomReportListItemModel> CustomReportCells
        {
            get => _customReportCells;
            set
            {
                if (Equals(CustomReportCells, value)) return;
                _customReportCells = value;
                RaisePropertyChanged();
            }
        }

        #endregion
        //---------------------------------------------------------------


        #region Constructors & Base-Overrides

        public CustomVehicleReportViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IUserDialogService userDialogService,
            ICustomReportService customReportService,
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService) 
            : base(mvxLogProvider, mvxNavigationService)
        {
            _userDialogService = userDialogService;
            _customReportService = customReportService;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;

            CancelCommand = new MvxAsyncCommand(Cancel);
            SaveCommand = new MvxAsyncCommand(Save);
            DeleteCommand = new MvxAsyncCommand(Delete);
            ClearEnabledSectionCommand = new MvxAsyncCommand(ClearEnabledSection);
            ClearDisabledSectionCommand = new MvxAsyncCommand(ClearDisabledSection);
        }

        /// <summary>
        /// MvvmCross calls Prepare before Initialize, which is what lets Initialize build the cells
        /// from _customReport.
        /// </summary>
        public override void Prepare(CustomVehicleReportViewModelParameter parameter)
        {
            _customReport = parameter.CustomReport;
            Title = AppResources.CustomReport;
        }

        public override Task Initialize()
        {
            CreateCustomReportCells();
            return base.Initialize();
        }

        #endregion
        //---------------------------------------------------------------

        #region Private Helpers

        private void CreateCustomReportCells()
        {
            var customReportCells = new List<ICustomReportListItemModel>();
            // The add order fixes the layout (title, included header, enabled sections, removed
            // header, disabled sections) that every index helper below relies on.
            AddTitleCell(ref customReportCells);
            AddEnabledSectionCells(ref customReportCells);
            AddDisabledSectionCells(ref customReportCells);

            CustomReportCells = new MvxObservableCollection<ICustomReportListItemModel>(customReportCells);
            // Renumbers enabled sections from their sorted order, so stored positions 2, 5 and 9
            // become 0, 1 and 2.
            UpdateCellPositions();
        }

        private void AddTitleCell(ref List<ICustomReportListItemModel> customReportCells)
        {
            // The title can be edited for a new report, or when the service reports the current
            // title as the default custom report title.
            var titleIsEditable = _customReport.IsNewCustomReport || _customReportService.IsDefaultCustomReportTitle(_customReport.Title);
            customReportCells.Add(new CustomReportTitleListItemModel(_customReport.Title, titleIsEditable));
        }

        private void AddEnabledSectionCells(ref List<ICustomReportListItemModel> customReportCells)
        {
            var enabledReportSections = _customReport.EnabledReportSections;
            var headerCell = new CustomReportHeaderListItemModel($"{AppResources.IncludedSections}: {enabledReportSections.Count}")
            {
                ClearButtontext = AppResources.ClearAll,
                ClearCommand = ClearEnabledSectionCommand
            };
            // The header is added even when there are no sections, so both headers always exist as
            // anchors for the boundary moves.
            customReportCells.Add(headerCell);

            if (enabledReportSections.Count == 0) return;

            var enabledSectionCells = enabledReportSections
                .OrderBy(s => s.Position)
                .Select(CreateSectionCell);
            customReportCells.AddRange(enabledSectionCells);
        }

        private void AddDisabledSectionCells(ref List<ICustomReportListItemModel> customReportCells)
        {
            var disabledReportSections = _customReport.DisabledReportSections;
            // Only this header is marked PositionEditable, and its clear button reads "add all"
            // rather than "clear all".
            var headerCell = new CustomReportHeaderListItemModel($"{AppResources.RemovedSections}: {disabledReportSections.Count}")
            {
                PositionEditable = true,
                ClearButtontext = AppResources.AddAll,
                ClearCommand = ClearDisabledSectionCommand
            };
            customReportCells.Add(headerCell);

            if (disabledReportSections.Count == 0) return;

            // Disabled sections carry no meaningful position, so they are listed alphabetically by
            // title.
            var disabledSectionCells = disabledReportSections
                .OrderBy(s => s.Title)
                .Select(CreateSectionCell);
            customReportCells.AddRange(disabledSectionCells);
        }

        private ICustomReportSectionListItemModel CreateSectionCell(CustomReportSection customReportSection)
        {
            ICustomReportSectionListItemModel customReportSectionListItemModel = null;
            // The lambda captures the variable itself, not its current null value, so when the
            // command runs it sees the cell assigned below.
            var changePositionCommand = new MvxAsyncCommand(() => ChangeSectionPositionManually(customReportSectionListItemModel));

            if (customReportSection.SectionType == ReportSectionType.QuickCheck)
            {
                // The quick check section also receives the report's quick check cells and the
                // navigation service; every other section type gets the plain cell.
                customReportSectionListItemModel = new CustomReportQuickCheckSectionListItemModel(customReportSection, _customReport.QuickCheckCells, changePositionCommand, NavigationService);
            }
            else
            {
                customReportSectionListItemModel = new CustomReportSectionListItemModel(customReportSection, changePositionCommand);
            }

            customReportSectionListItemModel.PositionEditable = true;
            return customReportSectionListItemModel;
        }

        /// <summary>
        /// Works for header cells as well as sections; the clear commands use this to shift a whole
        /// group across the boundary by moving one header.
        /// </summary>
        public void ChangeSectionPosition(ICustomReportListItemModel customReportListItemModel, int index)
        {
            var currentIndex = CustomReportCells.IndexOf(customReportListItemModel);
            CustomReportCells.Move(currentIndex, index);
            UpdateCellPositions();
            _reportHasBeenEdited = true;
        }

        private void UpdateCellPositions()
        {
            var enabledSections = EnabledSections();
            if (enabledSections != null)
            {
                var enabledSectionHeader = EnabledSectionHeader();
                // The rewritten title keeps the localized prefix, so the header lookups by
                // Contains still find this cell afterwards.
                enabledSectionHeader.Title = $"{AppResources.IncludedSections}: {enabledSections.Count}";
                // The clear button text is blanked when the group is empty, leaving nothing to
                // clear.
                enabledSectionHeader.ClearButtontext = enabledSections.Count > 0 ? AppResources.ClearAll : string.Empty;
                foreach (var section in enabledSections)
                {
                    // Enabled sections get their zero-based index among enabled cells only,
                    // ignoring the title and header cells above them.
                    section.Position = enabledSections.IndexOf(section);
                }
            }

            var disabledSections = DisabledSections();
            if (disabledSections != null)
            {
                var disabledSectionHeader = DisabledSectionHeader();
                disabledSectionHeader.Title = $"{AppResources.RemovedSections}: {disabledSections.Count}";
                disabledSectionHeader.ClearButtontext = disabledSections.Count > 0 ? AppResources.AddAll : string.Empty;
                foreach (var section in disabledSections)
                {
                    // -1 marks a section as disabled; GetPositionOptions and MapCustomReportCells
                    // rely on this value.
                    section.Position = -1;
                }
            }   
        }

        /// <summary>
        /// Example: cells are title, included header, A(0), B(1), C(2), removed header, D. Choosing
        /// 4th for D gives position 3; no cell holds position 3, so D moves to the removed header's
        /// index and lands directly above it as the last enabled section.
        /// </summary>
        private async Task ChangeSectionPositionManually(ICustomReportSectionListItemModel reportSectionListItemModel)
        {
            var newPosition = await RequestSectionPositionFromUser(reportSectionListItemModel);
            // Null means the picker was dismissed, so nothing moves.
            if (newPosition == null) return;

            // The cell is found again by SectionType, so each section type is expected to appear
            // only once in the list.
            var cellToChange = CustomReportCells.OfType<ICustomReportSectionListItemModel>().FirstOrDefault(x => x.SectionType == reportSectionListItemModel.SectionType);
            int newIndex;

            if (newPosition < 0)
            {
                // Remove moves the cell to the last index, below the removed header, which makes
                // it disabled.
                newIndex = CustomReportCells.Count - 1;
            }
            else
            {
                var cellToReplace = CustomReportCells.OfType<ICustomReportSectionListItemModel>().FirstOrDefault(x => x.Position == newPosition.Value);
                // Moving onto an occupied position takes that cell's index and pushes it down; for
                // a free position the target is the removed header's index, which makes the
                // section the last enabled one.
                newIndex = cellToReplace == null ? DisabledSectionStartIndex() - 1 : CustomReportCells.IndexOf(cellToReplace);
            }       
            
            // UpdateCellPositions, called through ChangeSectionPosition, recomputes this value
            // from the cell's new index.
            cellToChange.Position = newPosition.Value;
            ChangeSectionPosition(cellToChange, newIndex);
        }

        private async Task<int?> RequestSectionPositionFromUser(ICustomReportSectionListItemModel reportSectionListItemModel)
        {
            var positionOptions = GetPositionOptions(reportSectionListItemModel);

            // Disabled sections (position -1) preselect the last option, the slot just after the
            // current enabled sections.
            var selectItem = new SelectItem
            {
                Title = reportSectionListItemModel.Title,
                ConfirmButtontext = AppResources.Okay,
                CancelButtontext = AppResources.Cancel,
                Items = positionOptions,
                SelectedItem = reportSectionListItemModel.Position < 0 ? positionOptions.LastOrDefault() : positionOptions[reportSectionListItemModel.Position],                
            };

            // The picker returns null when dismissed, which ends the flow without a change.
            var newSelectItem = await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(selectItem);
            if (newSelectItem == null) return null;

            // The option list starts at the first position, so the chosen option's index equals
            // the zero-based target position.
            return newSelectItem.SelectedItem == AppResources.Remove
                ? -1 
                : positionOptions.IndexOf(newSelectItem.SelectedItem);
        }

        private IList<string> GetPositionOptions(ICustomReportSectionListItemModel section)
        {
            // Counts enabled sections; a disabled section gets one extra slot to be appended. With
            // 3 enabled, an enabled section sees 1st to 3rd plus Remove, while a disabled one sees
            // 1st to 4th and no Remove.
            var positionsInUse = CustomReportCells.OfType<ICustomReportSectionListItemModel>().Where(x => x.Position > -1).ToList().Count;
            positionsInUse = SectionIsEnabled(section) ? positionsInUse : positionsInUse + 1;

            var positionOptions = new List<string>();
            for (var n = 1; n <= positionsInUse; n ++)
            {
                // Each option is the number formatted by ToPosition followed by the localized word
                // for position.
                positionOptions.Add(n.ToPosition() + " " + AppResources.Position);
            }

            if (SectionIsEnabled(section))
            {
                positionOptions.Add(AppResources.Remove);
            }

            return positionOptions;
        }

        #endregion
        //---------------------------------------------------------------

        #region Private Helpers - Clear Section

        private Task ClearEnabledSection()
        {
            var enabledSectionHeader = CustomReportCells.OfType<ICustomReportHeaderListItemModel>().FirstOrDefault(x => x.Title.Contains(AppResources.IncludedSections));
            var disabledSectionHeader = CustomReportCells.OfType<ICustomReportHeaderListItemModel>().FirstOrDefault(x => x.Title.Contains(AppResources.RemovedSections));
            // Placing the removed header directly under the included header leaves every enabled
            // section below it, so all of them become disabled in one move.
            ChangeSectionPosition(disabledSectionHeader, CustomReportCells.IndexOf(enabledSectionHeader) + 1);
            _reportHasBeenEdited = true;
            return Task.FromResult(true);
        }

        private Task ClearDisabledSection()
        {
            var disabledSectionHeader = CustomReportCells.OfType<ICustomReportHeaderListItemModel>().FirstOrDefault(x => x.Title.Contains(AppResources.RemovedSections));
            // Moving the removed header to the last index leaves all disabled sections above it,
            // so they become enabled after the existing ones, in their current title order.
            ChangeSectionPosition(disabledSectionHeader, CustomReportCells.Count - 1);
            _reportHasBeenEdited = true;
            return Task.FromResult(true);
        }

        #endregion
        //---------------------------------------------------------------

        #region Private Helpers - Helper Methods

        private int EnabledSectionStartIndex()
        {
            return CustomReportCells.IndexOf(EnabledSectionHeader()) + 1;
        }

        /// <summary>
        /// Headers are identified by their localized title prefix, not by type alone, since both
        /// headers share one interface.
        /// </summary>
        private ICustomReportHeaderListItemModel EnabledSectionHeader()
        {
            return CustomReportCells.OfType<ICustomReportHeaderListItemModel>()
                .FirstOrDefault(x => x.Title.Contains(AppResources.IncludedSections));
        }

        private int DisabledSectionStartIndex()
        {
            return CustomReportCells.IndexOf(DisabledSectionHeader()) + 1;
        }

        private ICustomReportHeaderListItemModel DisabledSectionHeader()
        {
            return CustomReportCells.OfType<ICustomReportHeaderListItemModel>()
                .FirstOrDefault(x => x.Title.Contains(AppResources.RemovedSections));
        }


        private bool SectionIsEnabled(ICustomReportSectionListItemModel section)
        {
            return EnabledSections().Contains(section);
        }

        private IList<ICustomReportSectionListItemModel> EnabledSections()
        {
            // Using the indices from the example above: Take(6) keeps cells 0 to 5, Skip(2) drops
            // the title and the included header, and OfType removes the removed header, leaving A,
            // B and C.
            return CustomReportCells.Take(DisabledSectionStartIndex())?.Skip(EnabledSectionStartIndex())?.OfType<ICustomReportSectionListItemModel>()?.ToList();
        }

        private bool SectionIsDisabled(ICustomReportSectionListItemModel section)
        {
            return DisabledSections().Contains(section);
        }

        private IList<ICustomReportSectionListItemModel> DisabledSections()
        {
            // Take(Count) keeps the whole list, so this yields every section below the removed
            // header.
            return CustomReportCells.Take(CustomReportCells.Count)?.Skip(DisabledSectionStartIndex())?.OfType<ICustomReportSectionListItemModel>()?.ToList();
        }

        #endregion
        //---------------------------------------------------------------

        #region Private Helpers - Cancel & Save

        private async Task Cancel()
        {
            // Unedited reports close without asking for confirmation.
            if (_reportHasBeenEdited)
            {
                var confirmDialog = new ConfirmConfig
                {
                    Title = AppResources.DismissAllChanges,
                    Message = AppResources.AnyChangesWillBeLost,
                    OkText = AppResources.Okay,
                    CancelText = AppResources.Cancel
                };
                
                var dismissChanges = await _userDialogService.ConfirmAsync(confirmDialog);

                if (!dismissChanges) return;
            }

            // A false result tells the caller that nothing was saved.
            await NavigationService.Close(this, new CustomVehicleReportViewModelResult(false));
        }

        private async Task Save()
        {
            // The flag is read before MapCustomReportCells writes the edited title and positions
            // onto the report.
            var isNewCustomReport = _customReport.IsNewCustomReport;
            MapCustomReportCells();
            // ReportIsInValid shows its own alert and returns true when the save must stop.
            if (await ReportIsInValid()) return;

            _userDialogService.ShowLoading(AppResources.Saving);

            bool saved;
            if (isNewCustomReport)
            {
                saved = await _customReportService.CreateCustomReport(_customReport);
            }
            else
            {
                saved = await _customReportService.UpdateCustomReport(_customReport);
            }

            // Subscription is checked after the save call; without one, the promotion screen
            // opens, and unless the user subscribes there the editor stays open without finishing
            // the save flow.
            if (!await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription(false))
            {
                // The loading overlay is hidden before navigating so it does not cover the
                // promotion screen.
                _userDialogService.HideLoading();
                var result = await NavigationService.Navigate<TorrariaPlusPromotionViewModel, TorrariaPlusPromotionViewModelParameter, TorrariaPlusPromotionViewModelResult>(new TorrariaPlusPromotionViewModelParameter());

                if (result?.HasActiveTorrariaTierSubscription ?? false)
                {
                    await _userDialogService.AlertAsync(AppResources.CheckOutYourCustomReport, AppResources.WelcomeToTorrariaPlus);
                }
                else
                {
                    return;
                }
            }
            
            // The editor closes with a true result only when the service reported success; on
            // failure it stays open.
            if (saved)
            {
                SetDefaultCustomReport();
                _userDialogService.HideLoading();
                await NavigationService.Close(this, new CustomVehicleReportViewModelResult(true));
            }
            else
            {
                _userDialogService.HideLoading();
            }
        }

        /// <summary>
        /// Returns true when the report is invalid. For a new report, the duplicate check compares
        /// titles with string.Equals, which is exact and case-sensitive.
        /// </summary>
        private async Task<bool> ReportIsInValid()
        {
            if (string.IsNullOrEmpty(_customReport.Title))
            {
                return await ShowInvalidCustomReportAlert(AppResources.TitleRequired);
            }

            if (_customReport.IsNewCustomReport)
            {
                var customReports = await _customReportService.GetCustomReports(true, false);
                if (customReports?.Any(cr => cr.Title.Equals(_customReport.Title)) == true)
                {
                    return await ShowInvalidCustomReportAlert(AppResources.CustomReportWithThisTitleAlreadyExists);
                }
            }

            return false;
        }

        private void MapCustomReportCells()
        {
            // First throws when no title cell exists; CreateReportCells always adds one.
            var titleCell = CustomReportCells.OfType<ICustomReportTitleListItemModel>().First();
            _customReport.Title = titleCell.Title;

            var sectionCells = CustomReportCells.OfType<ICustomReportSectionListItemModel>();
            foreach (var reportSection in _customReport.ReportSections)
            {
                // Each report section takes the position of the cell with the same SectionType;
                // First throws if a section has no matching cell.
                reportSection.Position = sectionCells.First(x => x.SectionType == reportSection.SectionType).Position;
            }

            // A quick check section cell must be present, or First throws here.
            var quickCheckSectionCell = CustomReportCells.OfType<ICustomReportQuickCheckSectionListItemModel>().First();
            foreach (var quickCheckCell in _customReport.QuickCheckCells)
            {
                quickCheckCell.Position = quickCheckSectionCell.QuickCheckCells.First(x => x.DataType == quickCheckCell.DataType).Position;
            }

            var overviewQuickCheckCell = _customReport.QuickCheckCells.FirstOrDefault(x => x.DataType == ReportDataType.OverviewText);
            // The overview text cell's position comes from the section cell's toggle rather than
            // its order: 0 when enabled, -1 when not, replacing what the loop above assigned.
            overviewQuickCheckCell.Position = quickCheckSectionCell.EnableOverviewText ? 0 : -1;
        }

        private void SetDefaultCustomReport()
        {
            var titleCell = CustomReportCells.OfType<ICustomReportTitleListItemModel>().First();
            // Stores the title cell's "set as default" choice against the saved title.
            _customReportService.SetDefaultCustomReportTitle(_customReport.Title, titleCell.SetAsDefaultReport);
        }

        private async Task Delete()
        {
            // An unsaved report has nothing to delete.
            if (IsNewCustomReport) return;

            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.Delete,
                Message = AppResources.ConfirmDeleteCustomReport,
                CancelText = AppResources.Cancel,
                OkText = AppResources.Delete
            };

            var confirmed = await _userDialogService.ConfirmAsync(confirmConfig);

            if (!confirmed) return;

            _userDialogService.ShowLoading(AppResources.Loading);

            var deleted = await _customReportService.DeleteCustomReport(_customReport.Id);

            if (deleted)
            {
                // Clears the default flag for the deleted title, then reloads the report list
                // through the service before closing.
                _customReportService.SetDefaultCustomReportTitle(_customReport.Title, false);
                await _customReportService.GetCustomReports(true, false);
                _userDialogService.HideLoading();
                await NavigationService.Close(this, new CustomVehicleReportViewModelResult(true));
            }
            else
            {
                _userDialogService.HideLoading();
            }
        }

        #endregion
        //---------------------------------------------------------------


        #region Alert

        private async Task<bool> ShowInvalidCustomReportAlert(string title)
        {
            var alertConfig = new AlertConfig
            {
                Message = title,
                OkText = AppResources.Okay
            };

            await _userDialogService.AlertAsync(alertConfig);
            // Always true, so validation checks can return this call directly as "invalid".
            return true;
        }

        #endregion
        //---------------------------------------------------------------
    }
}
