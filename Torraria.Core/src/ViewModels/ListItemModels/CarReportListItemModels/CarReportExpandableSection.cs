/*
 * Builds the view model for one collapsible car report section from a domain CarReportSection. It
 * turns the domain cells into view cells through CarReportSectionCellFactory and stamps each with
 * section context, the analytics service, the car and 1-based positions. Named cell collections
 * are flattened, so their selector and child cells sit directly in SectionCells. Description
 * switches between the preview subtitle and the full subtitle through SetSubTitle, and it starts
 * in the collapsed form. When built with an ICarService, that service decides whether the section
 * opens pre-expanded and receives the state passed to TrackSectionExpansion, which also reports it
 * to analytics.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Dto.CarReports;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    public class CarReportExpandableSection : BaseCarReportSection, ICarReportExpandableSection, IMyTorrariaSection
    {
        /// <summary>
        /// Null when only the protected constructor runs; only the public constructor sets it,
        /// which is why TrackSectionExpansion calls it with a null check.
        /// </summary>
        private readonly ICarService _carService;
        /// <summary>
        /// Taken from the domain section; it is handed to every domain cell and used for the
        /// expansion event.
        /// </summary>
        private readonly IAnalyticsService _analyticsService;

        private string _title;
        private string _subTitle;
        private string _previewSubTitle;
        private string _description;
        private ICarReportSectionCell _carReportPreviewCell;
        private IList<ICarReportSectionCell> _sectionCells;
        private bool _preExpand;
        private bool _isExpandable = true;
        private IMvxAsyncCommand _dismissCommand;
        private bool _showWarning;
        private IMyTorrariaSectionHeaderCell _headerCell;
        /// <summary>
        /// Backs the explicit IMyTorrariaSection.SectionCells list and is kept apart from
        /// _sectionCells.
        /// </summary>
        private IList<IListItem> _sectionItemCells;

        protected CarReportExpandableSection(CarReportSection carReportSection) : base(carReportSection)
        {
            // Must be assigned before the cells are built, because GetSectionCells copies it onto
            // every domain cell.
            _analyticsService = carReportSection.AnalyticsService;

            PositionInReport = carReportSection.PositionInReport;
            // SectionType is assigned before any cell is built, because GetSectionCell copies it
            // into each new view cell.
            SectionType = carReportSection.SectionType;
            Title = carReportSection.Title;
            SubTitle = carReportSection.SubTitle;
            PreviewSubTitle = carReportSection.PreviewSubTitle;
            // A missing preview cell becomes an empty text cell instead of null.
            CarReportPreviewCell = GetSectionCell(carReportSection, carReportSection.PreviewCell);
            SectionCells = GetSectionCells(carReportSection);
            // Starts collapsed: Description takes PreviewSubTitle when one exists, otherwise
            // SubTitle.
            SetSubTitle(false);
            IsInPremiumReport = carReportSection.IsInPremiumReport;

            // Only user car report sections that do not disable the promotion are editable.
            IsEditable = carReportSection.ReportSectionType == ReportSectionType.UserCarReport &&
                         !carReportSection.DisableTorrariaPlusPromotion;
        }

        public CarReportExpandableSection(CarReportSection carReportSection, ICarService carService) : this(carReportSection)
        {
            _carService = carService;
            // Pre-expands the section when its report section type is in the list the car service
            // returns; TrackSectionExpansion updates expansion state through the same service.
            PreExpand = _carService.GetCarReportExpandedSections().Contains(carReportSection.ReportSectionType);
        }

        /// <summary>
        /// Converts the domain cells into view cells in their order and numbers them. Returns an
        /// empty list when the section or its cell list is null.
        /// </summary>
        private List<ICarReportSectionCell> GetSectionCells(CarReportSection carReportSection)
        {
            var reportSectionCells = new List<ICarReportSectionCell>();

            if (carReportSection?.CarReportCells == null)
                return reportSectionCells;

            foreach (var sectionCell in carReportSection.CarReportCells)
            {
                // The domain cell receives the analytics service and the car before the factory
                // turns it into a view cell.
                sectionCell.AnalyticsService = _analyticsService;
                sectionCell.Car = carReportSection.Car;

                // A named collection adds its selector cell and its child cells instead of a
                // single cell.
                if (sectionCell.CarReportCellType == CarReportCellType.NamedCellCollectionsCell)
                {
                    reportSectionCells.AddRange(AddNamedCollectionCell(carReportSection, sectionCell));
                    continue;
                }

                var reportCell = GetSectionCell(carReportSection, sectionCell);

                reportSectionCells.Add(reportCell);
            }

            // History cells are numbered among themselves. Three history cells spread through the
            // section get HistoryCellPosition 1, 2 and 3 and HistoryCellCount 3, whatever their
            // place in the full list.
            var sectionHistoryCells = reportSectionCells.OfType<ICarReportSectionHistoryCell>().ToList();
            foreach (var cell in sectionHistoryCells)
            {
                cell.HistoryCellCount = sectionHistoryCells.Count();
                cell.HistoryCellPosition = sectionHistoryCells.IndexOf(cell) + 1;
            }

            // Position is 1-based over the flattened list, while SectionCellCount is the number of
            // domain cells. For example, three domain cells, one of them a named collection with a
            // selector and two children, give positions 1 to 5 and a count of 3.
            foreach (var cell in reportSectionCells)
            {
                cell.Position = reportSectionCells.IndexOf(cell) + 1;
                cell.SectionCellCount = carReportSection.CarReportCells.Count;
            }

            return reportSectionCells;
        }

        /// <summary>
        /// Returns the selector cell followed by the collection's child cells. It returns an empty
        /// list when the domain cell, or the cell the factory makes from it, is not a named
        /// collection. The collection cell itself is never returned.
        /// </summary>
        private IEnumerable<ICarReportSectionCell> AddNamedCollectionCell(CarReportSection carReportSection, Domain.Models.CarReports.Cells.CarReportSectionCell cell)
        {
            var cells = new List<ICarReportSectionCell>();

            if (!(cell is CarReportNamedCellCollectionsCell))
                return cells;

            if (!(GetSectionCell(carReportSection, cell) is ICarReportSectionNamedCollectionCell namedCollectionSectionCell))
                return cells;

            cells.Add(namedCollectionSectionCell.SelectorCell);
            cells.AddRange(namedCollectionSectionCell.Cells);

            return cells;
        }

        /// <summary>
        /// Makes one view cell through the factory and copies the section type, report section
        /// type, section title and premium flag onto it.
        /// </summary>
        private ICarReportSectionCell GetSectionCell(CarReportSection carReportSection, Domain.Models.CarReports.Cells.CarReportSectionCell carReportSectionCell)
        {
            // Null input yields a fresh empty text cell, so callers never receive null.
            if (carReportSectionCell == null)
                return new CarReportSectionTextCell(new CarReportTextCell(CarReportCellType.TextCell));

            var sectionCell = CarReportSectionCellFactory.GetSectionCell(carReportSectionCell);

            sectionCell.CarReportSectionType = SectionType;
            sectionCell.ReportSectionType = ReportSectionType;
            sectionCell.SectionTitle = carReportSection.Title;
            sectionCell.IsInPremiumReport = IsInPremiumReport;

            return sectionCell;
        }

        /// <summary>
        /// Each property setter below returns early on an equal value, so change notifications fire
        /// only on a real change.
        /// </summary>
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value))
                    return;

                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string SubTitle
        {
            get => _subTitle;
            set
            {
                if (string.Equals(_subTitle, value))
                    return;

                _subTitle = value;
                RaisePropertyChanged(() => SubTitle);
            }
        }

        public string PreviewSubTitle
        {
            get => _previewSubTitle;
            set
            {
                if (string.Equals(_previewSubTitle, value))
                    return;

                _previewSubTitle = value;
                RaisePropertyChanged(() => PreviewSubTitle);
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (string.Equals(_description, value))
                    return;

                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        public ICarReportSectionCell CarReportPreviewCell
        {
            get => _carReportPreviewCell;
            set
            {
                if (Equals(_carReportPreviewCell, value))
                    return;

                _carReportPreviewCell = value;
                RaisePropertyChanged(() => CarReportPreviewCell);
            }
        }

        public IList<ICarReportSectionCell> SectionCells
        {
            get => _sectionCells;
            set
            {
                if (Equals(SectionCells, value))
                    return;
                
                _sectionCells = value;
                RaisePropertyChanged(() => SectionCells);
            }
        }

        public bool PreExpand
        {
            get => _preExpand;
            set
            {
                if (_preExpand == value)
                    return;
                
                _preExpand = value;
                RaisePropertyChanged(() => PreExpand);
            }
        }

        public bool IsExpandable
        {
            get => _isExpandable;
            set
            {
                if (_isExpandable == value)
                    return;

                _isExpandable = value;
                RaisePropertyChanged(() => IsExpandable);
            }
        }

        public bool IsDismissable => DismissCommand != null;

        /// <summary>
        /// Assigning a command is what makes the section dismissable, so the setter raises
        /// IsDismissable along with the command itself.
        /// </summary>
        public IMvxAsyncCommand DismissCommand
        {
            get => _dismissCommand;
            set
            {
                if (Equals(_dismissCommand, value))
                    return;

                _dismissCommand = value;
                RaisePropertyChanged(() => IsDismissable);
                RaisePropertyChanged(() => DismissCommand);
            }
        }

        /// <summary>
        /// For example, PreviewSubTitle "2 owners" with SubTitle "2 owners since registration"
        /// shows the short text when collapsed and the long one when expanded. A null or empty
        /// PreviewSubTitle leaves SubTitle in both states.
        /// </summary>
        public void SetSubTitle(bool isExpanded)
        {
            if (string.IsNullOrEmpty(PreviewSubTitle))
            {
                // Default.
                Description = SubTitle;

            }
            else
                Description = isExpanded ? SubTitle : PreviewSubTitle;
        }

        /// <summary>
        /// Records the new state through the car service when one was supplied. It then always
        /// sends a CarReportSectionToggledEvent with the section type name, the state and the car.
        /// </summary>
        public void TrackSectionExpansion(bool isExpanded)
        {
            _carService?.SetCarReportSectionExpandend(ReportSectionType, isExpanded);
            _analyticsService.TrackEvent(new CarReportSectionToggledEvent(ReportSectionType.ToString(), isExpanded, Car));
        }

        /// <summary>
        /// Initialize, Refresh and OnCacheKeyUpdated return already-completed tasks and change no
        /// state, so callers that await them continue at once.
        /// </summary>
        public Task Initialize()
        {
            return Task.FromResult(true);
        }

        public Task Refresh(bool refreshCache = false)
        {
            return Task.FromResult(true);
        }

        public Task OnCacheKeyUpdated(string key)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// The view lifecycle and payment callbacks are empty, so the section does not react to
        /// them.
        /// </summary>
        public void ViewDestroy()
        {
        }

        public void ViewAppeared()
        {
        }

        public void ViewDisappeared()
        {
        }

        public void OnPaymentUpdateMessage(PaymentUpdateMessage paymentUpdateMessage)
        {
        }

        public IMyTorrariaSectionHeaderCell HeaderCell
        {
            get => _headerCell;
            set
            {
                if (Equals(_headerCell, value))
                    return;

                _headerCell = value;
                RaisePropertyChanged(() => HeaderCell);
            }
        }

        /// <summary>
        /// This explicit interface list is stored in _sectionItemCells, separate from the public
        /// SectionCells list of report cells, so setting one does not change the other.
        /// </summary>
        IList<IListItem> IMyTorrariaSection.SectionCells
        {
            get => _sectionItemCells;
            set
            {
                if (Equals(SectionCells, value))
                    return;

                _sectionItemCells = value;
                RaisePropertyChanged(() => SectionCells);
            }
        }

        public bool ShowWarning
        {
            get => _showWarning;
            set
            {
                if (_showWarning == value)
                    return;

                _showWarning = value;
                RaisePropertyChanged(() => ShowWarning);
            }
        }
    }
}
