/*
 * Backs one quick-check section of a custom report, showing ten numbered slots and keeping each
 * slot's title in step with the Position of the matching cell in QuickCheckCells. The constructor
 * packs the cells that are already placed into slots from 0 upward and reads the overview-text
 * flag from the overview cell. Each slot command gets titles from GetDataOptions and opens a
 * picker through the navigation service. It applies the choice by setting the old cell's Position
 * to -1 and letting SetPositionCell place the picked one. Every edit changes the cell objects in
 * the stored list in place, and ResetAll unplaces every non-overview cell at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CustomReportConfigurations;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels
{
    /// <summary>
    /// List item for the quick-check section. Each cell in QuickCheckCells is either one of ten
    /// slots (Position 0–9), unplaced (Position -1 or below), or the overview-text entry, whose
    /// DataType is OverviewText.
    /// </summary>
    internal class CustomReportQuickCheckSectionListItemModel : CustomReportSectionListItemModel, ICustomReportQuickCheckSectionListItemModel
    {
        /// <summary>
        /// The list passed to the constructor, stored as is; slot changes rewrite Position on these
        /// same cell objects instead of building new ones, so the cells' Positions carry the
        /// current layout.
        /// </summary>
        public IList<CustomReportQuickCheckCell> QuickCheckCells { get; }
        public string EnableOverviewTextLabel => AppResources.IncludeOverviewText;

        private readonly IMvxNavigationService _mvxNavigationService;

        /// <summary>
        /// Set in the constructor from the overview-text cell's Position; the setter raises a
        /// change only when the value actually differs.
        /// </summary>
        private bool _enableOverviewText;
        public bool EnableOverviewText
        {
            get => _enableOverviewText;
            set
            {
                if (_enableOverviewText == value)
                    return;

                _enableOverviewText = value;
                RaisePropertyChanged(() => EnableOverviewText);
            }
        }

        public string ResetAllLabel => AppResources.ClearAll;

        public CustomReportQuickCheckSectionListItemModel(
            CustomReportSection customReportSection, 
            IList<CustomReportQuickCheckCell> quickCheckCells,
            IMvxAsyncCommand changePositionCommand,
            IMvxNavigationService mvxNavigationService) 
            : base(customReportSection, changePositionCommand)
        {
            QuickCheckCells = quickCheckCells;
            // Placed cells are taken in list order, not sorted by Position, so slots get packed
            // from 0: cells with Positions 4 and 1 appearing in that order fill slot 0 and slot 1,
            // and SetPositionCell rewrites their Positions to 0 and 1. With more than ten placed
            // cells, indices from 10 up set no slot title but still become those cells' Position.
            var cells = QuickCheckCells.Where(qcc => qcc.Position > -1 && qcc.DataType != Dto.CarReports.ReportDataType.OverviewText).ToList();

            for (var i = 0; i < cells.Count; i++)
            {
                SetPositionCell(i, cells[i].Title);
            }

            // The list must contain a cell with DataType OverviewText, or FirstOrDefault yields null
            // and this throws. Its Position above -1 is read as overview text being on.
            EnableOverviewText = QuickCheckCells.FirstOrDefault(x => x.DataType == Dto.CarReports.ReportDataType.OverviewText)
                                     .Position > -1;

            _mvxNavigationService = mvxNavigationService;

            // Each command binds a fixed zero-based slot index, so ChangePositionOneCell edits
            // slot 0 and ChangePositionTenCell edits slot 9.
            ChangePositionOneCell = new MvxAsyncCommand(async () => await ChangeCellDataType(0));
            ChangePositionTwoCell = new MvxAsyncCommand(async () => await ChangeCellDataType(1));
            ChangePositionThreeCell = new MvxAsyncCommand(async () => await ChangeCellDataType(2));
            ChangePositionFourCell = new MvxAsyncCommand(async () => await ChangeCellDataType(3));
            ChangePositionFiveCell = new MvxAsyncCommand(async () => await ChangeCellDataType(4));
            ChangePositionSixCell = new MvxAsyncCommand(async () => await ChangeCellDataType(5));
            ChangePositionSevenCell = new MvxAsyncCommand(async () => await ChangeCellDataType(6));
            ChangePositionEightCell = new MvxAsyncCommand(async () => await ChangeCellDataType(7));
            ChangePositionNineCell = new MvxAsyncCommand(async () => await ChangeCellDataType(8));
            ChangePositionTenCell = new MvxAsyncCommand(async () => await ChangeCellDataType(9));
            ResetAllCommand = new MvxAsyncCommand(ResetAll);
        }

        /// <summary>
        /// Finds the cell placed in a slot, skipping the overview-text cell so it is never edited
        /// through a slot; returns null for an empty slot, and if two cells share a Position the
        /// first in list order is returned.
        /// </summary>
        Domain.Models.CustomReportConfigurations.CustomReportQuickCheckCell GetCellAtPosition(int position)
        {
            return QuickCheckCells.FirstOrDefault(qcc => qcc.Position.Equals(position) && qcc.DataType != Dto.CarReports.ReportDataType.OverviewText);
        }

        /// <summary>
        /// Looks up the slot's current cell, builds the options, awaits the picker's result and
        /// then applies it. The old occupant is unplaced before the new title is placed.
        /// </summary>
        private async Task ChangeCellDataType(int index)
        {
            var currentCell = GetCellAtPosition(index);
            // For an empty slot, options contain only unplaced titles; if none exist,
            // there is nothing to pick and the slot stays empty.
            var dataOptions = GetDataOptions(currentCell);
            if (dataOptions.Count == 0)
                return;
            var selectItem = new SelectItem
            {
                Title = AppResources.SelectData,
                ConfirmButtontext = AppResources.Okay,
                CancelButtontext = AppResources.Cancel,
                Items = dataOptions,
                SelectedItem = currentCell?.Title ?? dataOptions[0]

            };

            // Captured before navigation to detect an unchanged pick; it is null when the slot is
            // empty.
            var originalSelectedItem = currentCell?.Title;
            var returnedSelectItem = await _mvxNavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(selectItem);

            // Stops when the picker returns nothing, returns no selection, or returns the title
            // already in the slot. For an empty slot the original is null, so any non-null pick
            // goes on.
            if (returnedSelectItem?.SelectedItem?.Equals(originalSelectedItem) ?? true)
                return;

            // The previous occupant gets Position -1 before anything else, so it shows up again in
            // every slot's options; this also happens when the pick is Remove.
            if (currentCell != null)
                currentCell.Position = -1;


            // Picking Remove leaves the slot empty; the empty title makes SetPositionCell skip its
            // cell lookup.
            if (returnedSelectItem.SelectedItem == AppResources.Remove)
            {
                SetPositionCell(index, string.Empty);
                return;
            }

            // Sets the slot title and, through the title lookup, moves the picked cell to this
            // index. Example: slot 2 holds A and B is picked, so A gets Position -1,
            // PositionThreeTitle becomes B and B gets Position 2.
            SetPositionCell(index, returnedSelectItem.SelectedItem);
        }


        /// <summary>
        /// Builds the picker list from the titles of unplaced non-overview cells, in sorted order.
        /// For an occupied slot, its current title goes first and Remove goes last. Example: a slot
        /// holding C with B and A unplaced gives [C, A, B, Remove], while an empty slot with the
        /// same unplaced cells gives [A, B].
        /// </summary>
        private IList<string> GetDataOptions(Domain.Models.CustomReportConfigurations.CustomReportQuickCheckCell customReportQuickCheckCell)
        {
            var options =
                QuickCheckCells.Where(qcc => qcc.Position < 0 && qcc.DataType != Dto.CarReports.ReportDataType.OverviewText).Select(qcc=>qcc.Title)
                    .OrderBy(x => x).ToList();

            if (customReportQuickCheckCell == null)
                return options;

            options.Insert(0, customReportQuickCheckCell.Title);

            // Cells that come from GetCellAtPosition have Position equal to a slot index from 0 to
            // 9, so Remove is added whenever a current cell is passed here.
            if (customReportQuickCheckCell.Position > -1)
                options.Add(AppResources.Remove);

            return options;


        }

        /// <summary>
        /// Writes one of the ten slot title properties. For a non-empty title, it then gives the
        /// first cell with that exact title this position. Positions outside 0 to 9 match no case
        /// and change no title, but a non-empty title still sets that Position on its cell.
        /// </summary>
        private void SetPositionCell(int position, string title)
        {
            switch (position)
            {
                case 0:
                    PositionOneTitle = title;
                    break;
                case 1:
                    PositionTwoTitle = title;
                    break;
                case 2:
                    PositionThreeTitle = title;
                    break;
                case 3:
                    PositionFourTitle = title;
                    break;
                case 4:
                    PositionFiveTitle = title;
                    break;
                case 5:
                    PositionSixTitle = title;
                    break;
                case 6:
                    PositionSevenTitle = title;
                    break;
                case 7:
                    PositionEightTitle = title;
                    break;
                case 8:
                    PositionNineTitle = title;
                    break;
                case 9:
                    PositionTenTitle = title;
                    break;
            }

            if (string.IsNullOrEmpty(title))
                return;

            // The lookup uses ordinal title equality over the whole list, the overview-text cell
            // included; with duplicate titles only the first match gets the Position.
            var setCell = QuickCheckCells.FirstOrDefault(x => x.Title.Equals(title));

            if (setCell != null)
                setCell.Position = position;

        }

        /// <summary>
        /// Slot titles are null until assigned, and an empty string marks a slot cleared by Remove
        /// or ResetAll. Setters compare ordinally and raise a change only on a real difference, so
        /// null and empty count as different values.
        /// </summary>
        string _positionOneTitle;
        public string PositionOneTitle
        {
            get => _positionOneTitle;
            set
            {
                if (string.Equals(_positionOneTitle, value, StringComparison.Ordinal))
                    return;

                _positionOneTitle = value;
                RaisePropertyChanged(() => PositionOneTitle);
            }
        }

        string _positionTwoTitle;
        public string PositionTwoTitle
        {
            get => _positionTwoTitle;
            set
            {
                if (string.Equals(_positionTwoTitle, value, StringComparison.Ordinal))
                    return;

                _positionTwoTitle = value;
                RaisePropertyChanged(() => PositionTwoTitle);
            }
        }

        string _positionThreeTitle;
        public string PositionThreeTitle
        {
            get => _positionThreeTitle;
            set
            {
                if (string.Equals(_positionThreeTitle, value, StringComparison.Ordinal))
                    return;

                _positionThreeTitle = value;
                RaisePropertyChanged(() => PositionThreeTitle);
            }
        }

        string _positionFourTitle;
        public string PositionFourTitle
        {
            get => _positionFourTitle;
            set
            {
                if (string.Equals(_positionFourTitle, value, StringComparison.Ordinal))
                    return;

                _positionFourTitle = value;
                RaisePropertyChanged(() => PositionFourTitle);
            }
        }

        string _positionFiveTitle;
        public string PositionFiveTitle
        {
            get => _positionFiveTitle;
            set
            {
                if (string.Equals(_positionFiveTitle, value, StringComparison.Ordinal))
                    return;

                _positionFiveTitle = value;
                RaisePropertyChanged(() => PositionFiveTitle);
            }
        }

        string _positionSixTitle;
        public string PositionSixTitle
        {
            get => _positionSixTitle;
            set
            {
                if (string.Equals(_positionSixTitle, value, StringComparison.Ordinal))
                    return;

                _positionSixTitle = value;
                RaisePropertyChanged(() => PositionSixTitle);
            }
        }

        string _positionSevenTitle;
        public string PositionSevenTitle
        {
            get => _positionSevenTitle;
            set
            {
                if (string.Equals(_positionSevenTitle, value, StringComparison.Ordinal))
                    return;

                _positionSevenTitle = value;
                RaisePropertyChanged(() => PositionSevenTitle);
            }
        }

        string _positionEightTitle;
        public string PositionEightTitle
        {
            get => _positionEightTitle;
            set
            {
                if (string.Equals(_positionEightTitle, value, StringComparison.Ordinal))
                    return;

                _positionEightTitle = value;
                RaisePropertyChanged(() => PositionEightTitle);
            }
        }

        string _positionNineTitle;
        public string PositionNineTitle
        {
            get => _positionNineTitle;
            set
            {
                if (string.Equals(_positionNineTitle, value, StringComparison.Ordinal))
                    return;

                _positionNineTitle = value;
                RaisePropertyChanged(() => PositionNineTitle);
            }
        }

        string _positionTenTitle;
        public string PositionTenTitle
        {
            get => _positionTenTitle;
            set
            {
                if (string.Equals(_positionTenTitle, value, StringComparison.Ordinal))
                    return;

                _positionTenTitle = value;
                RaisePropertyChanged(() => PositionTenTitle);
            }
        }

        /// <summary>
        /// The command properties are assigned once in the constructor; each setter raises a change
        /// only when a different instance is set.
        /// </summary>
        IMvxAsyncCommand _changePositionOneCell;
        public IMvxAsyncCommand ChangePositionOneCell
        {
            get => _changePositionOneCell;
            set
            {
                if (Equals(_changePositionOneCell, value))
                    return;

                _changePositionOneCell = value;
                RaisePropertyChanged(() => ChangePositionOneCell);
            }
        }

        IMvxAsyncCommand _changePositionTwoCell;
        public IMvxAsyncCommand ChangePositionTwoCell
        {
            get => _changePositionTwoCell;
            set
            {
                if (Equals(_changePositionTwoCell, value))
                    return;

                _changePositionTwoCell = value;
                RaisePropertyChanged(() => ChangePositionTwoCell);
            }
        }

        IMvxAsyncCommand _changePositionThreeCell;
        public IMvxAsyncCommand ChangePositionThreeCell
        {
            get => _changePositionThreeCell;
            set
            {
                if (Equals(_changePositionThreeCell, value))
                    return;

                _changePositionThreeCell = value;
                RaisePropertyChanged(() => ChangePositionThreeCell);
            }
        }

        IMvxAsyncCommand _changePositionFourCell;
        public IMvxAsyncCommand ChangePositionFourCell
        {
            get => _changePositionFourCell;
            set
            {
                if (Equals(_changePositionFourCell, value))
                    return;

                _changePositionFourCell = value;
                RaisePropertyChanged(() => ChangePositionFourCell);
            }
        }

        IMvxAsyncCommand _changePositionFiveCell;
        public IMvxAsyncCommand ChangePositionFiveCell
        {
            get => _changePositionFiveCell;
            set
            {
                if (Equals(_changePositionFiveCell, value))
                    return;

                _changePositionFiveCell = value;
                RaisePropertyChanged(() => ChangePositionFiveCell);
            }
        }

        IMvxAsyncCommand _changePositionSixCell;
        public IMvxAsyncCommand ChangePositionSixCell
        {
            get => _changePositionSixCell;
            set
            {
                if (Equals(_changePositionSixCell, value))
                    return;

                _changePositionSixCell = value;
                RaisePropertyChanged(() => ChangePositionSixCell);
            }
        }

        IMvxAsyncCommand _changePositionSevenCell;
        public IMvxAsyncCommand ChangePositionSevenCell
        {
            get => _changePositionSevenCell;
            set
            {
                if (Equals(_changePositionSevenCell, value))
                    return;

                _changePositionSevenCell = value;
                RaisePropertyChanged(() => ChangePositionSevenCell);
            }
        }

        IMvxAsyncCommand _changePositionEightCell;
        public IMvxAsyncCommand ChangePositionEightCell
        {
            get => _changePositionEightCell;
            set
            {
                if (Equals(_changePositionEightCell, value))
                    return;

                _changePositionEightCell = value;
                RaisePropertyChanged(() => ChangePositionEightCell);
            }
        }

        IMvxAsyncCommand _changePositionNineCell;
        public IMvxAsyncCommand ChangePositionNineCell
        {
            get => _changePositionNineCell;
            set
            {
                if (Equals(_changePositionNineCell, value))
                    return;

                _changePositionNineCell = value;
                RaisePropertyChanged(() => ChangePositionNineCell);
            }
        }

        IMvxAsyncCommand _changePositionTenCell;
        public IMvxAsyncCommand ChangePositionTenCell
        {
            get => _changePositionTenCell;
            set
            {
                if (Equals(_changePositionTenCell, value))
                    return;

                _changePositionTenCell = value;
                RaisePropertyChanged(() => ChangePositionTenCell);
            }
        }

        IMvxAsyncCommand _resetAllCommand;
        public IMvxAsyncCommand ResetAllCommand
        {
            get => _resetAllCommand;
            set
            {
                if (Equals(_resetAllCommand, value))
                    return;

                _resetAllCommand = value;
                RaisePropertyChanged(() => ResetAllCommand);
            }
        }


        /// <summary>
        /// Clears every slot title and unplaces every non-overview cell; the overview-text cell and
        /// EnableOverviewText are left unchanged.
        /// </summary>
        private Task ResetAll()
        {
            var cellsToReset = QuickCheckCells.Where(qcc =>  qcc.DataType != Dto.CarReports.ReportDataType.OverviewText);

            foreach (var cell in cellsToReset)
            {
                // Clears the title at the cell's current Position before that Position is
                // overwritten. For a cell already at -1 the switch matches nothing and the empty
                // title skips the lookup, so the call has no effect.
                SetPositionCell(cell.Position, string.Empty);
                cell.Position = -1;
            }

            // The work is synchronous, so a completed task is returned to satisfy the async
            // command.
            return Task.FromResult(true);
        }

    }
}
