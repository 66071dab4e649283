/*
 * Shows one of several named groups of report cells, switched by a selector cell built from the
 * domain cell's SelectorCell. The constructor registers this cell as a listener on the selector,
 * so picking an option there calls KeySelected. KeySelected sets SelectedKey, which loads the
 * group stored under that key into Cells. The selector's option strings are therefore used
 * directly as keys into NamedCellCollection.
 */
using System.Collections.Generic;
using System.Linq;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionNamedCollectionCell : CarReportSectionCell, ICarReportSectionNamedCollectionCell,
        ICarReportSectionMultipleTextValuesCellListener
    {
        public CarReportSectionNamedCollectionCell(CarReportNamedCellCollectionsCell carReportSectionCell)
            : base(carReportSectionCell)
        {
            // This must be stored before SelectedKey is set below, because the SelectedKey setter
            // rebuilds the cells from it.
            _carReportNamedCellCollectionsCell = carReportSectionCell;
            SelectorCell =
                CarReportSectionCellFactory.GetSectionCell(carReportSectionCell.SelectorCell) as
                    ICarReportSectionMultipleTextValuesCell;
            SelectorCell.Listeners.Add(this);
            // The starting group is the collection's first key, set here directly; this does not
            // change the selector's SelectedOption.
            SelectedKey =
                _carReportNamedCellCollectionsCell
                    .NamedCellCollection
                    .Keys
                    .FirstOrDefault();
            // Cells are built here; later selections of a group with as many cells update these
            // instances in place.
            Cells = GetSelectedCells();
        }

        private readonly CarReportNamedCellCollectionsCell _carReportNamedCellCollectionsCell;

        private ICarReportSectionMultipleTextValuesCell _selectorCell;
        public ICarReportSectionMultipleTextValuesCell SelectorCell
        {
            get => _selectorCell;
            set
            {
                if (Equals(SelectorCell, value)) return;
                _selectorCell = value;
                RaisePropertyChanged(() => SelectorCell);
            }
        }

        private string _selectedKey;

        public string SelectedKey
        {
            get => _selectedKey;
            set
            {
                // Every actual change of key reloads the cells, whether it comes from the selector
                // or from a direct assignment.
                if (_selectedKey != value)
                {
                    _selectedKey = value;
                    RaisePropertyChanged(() => SelectedKey);
                    UpdateSelectedCells();
                }
            }
        }

        private IList<ICarReportSectionCell> _cells = new List<ICarReportSectionCell>();
        public IList<ICarReportSectionCell> Cells
        {
            get => _cells;
            set
            {
                if (Equals(Cells, value)) return;
                _cells = value;
                RaisePropertyChanged(() => Cells);
            }
        }

        /// <summary>
        /// Each call builds a new list by passing the selected group's domain cells through the
        /// factory.
        /// </summary>
        private IList<ICarReportSectionCell> GetSelectedCells() =>
            _carReportNamedCellCollectionsCell.NamedCellCollection[SelectedKey]
                .Select(x => CarReportSectionCellFactory.GetSectionCell(x)).ToList();

        private void UpdateSelectedCells()
        {
            var newSelectedCells = GetSelectedCells();

            // Existing cells are refreshed in place by position when the new group has as many
            // cells as the current one; otherwise the cell list is replaced.
            if (Cells.Count != newSelectedCells.Count)
            {
                Cells = newSelectedCells;
                return;
            }

            for (var i = 0; i < Cells.Count(); i++)
            {
                // Example: with three cells shown and a new group of three, cell i receives the
                // data of new cell i. Cells itself is not reassigned, so no PropertyChanged for
                // Cells is raised on this path.
                Cells[i].UpdateData(newSelectedCells.ElementAt(i));
            }
        }

        protected override string GetDefaultDisplayValue() => string.Empty.NAIfNull();

        /// <summary>
        /// The reporting cell argument is ignored; only the key matters.
        /// </summary>
        public void KeySelected(string key, ICarReportSectionCell carReportSectionCell)
        {
            SelectedKey = key;
        }
    }
}
