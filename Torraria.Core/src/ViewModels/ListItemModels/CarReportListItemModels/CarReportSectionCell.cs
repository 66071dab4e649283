/*
 * Abstract bindable view model for one cell of a car report section, copying display data from a
 * domain cell into change-notifying properties. The constructor runs SetProperties once, and
 * UpdateData later refreshes most of the same properties from another ICarReportSectionCell. Every
 * setter returns early on an unchanged value, so bindings get notifications only for real changes.
 * ContentLocked is derived from the two premium flags rather than copied. Subclasses supply
 * DefaultDisplayValue through GetDefaultDisplayValue, which lets a dual cell show any child cell
 * as a single value.
 */
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto;
using Torraria.Dto.CarReports;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Plugin.Badge.Abstractions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    public abstract class CarReportSectionCell : MvxNotifyPropertyChanged, ICarReportSectionCell
    {
        #region Variables
        private TorrariaIcon _leadingIcon;
        private TorrariaIcon _trailingIcon;
        private string _sectionTitle;
        private string _label;
        private CarReportCellType _carReportCellType;
        private Car _car;
        private int _position;
        private int _sectionCellCount;
        private CarReportSectionType _carReportSectionType;
        private ReportSectionType _reportSectionType;
        private bool _isPremiumContent;
        private bool _isInPremiumReport;
        private bool _contentLocked;
        private IMvxAsyncCommand _cellLockedDialogCommand;
        private IMvxAsyncCommand _descriptionDialogCommand;
        private string _description;
        private bool _showInfoIcon;
        #endregion

        /// <summary>
        /// Fills the shared properties before any derived constructor body runs, so subclasses can
        /// already read ContentLocked and Label in their own constructors.
        /// </summary>
        protected CarReportSectionCell(Torraria.Domain.Models.CarReports.Cells.CarReportSectionCell carReportSectionCell)
        {
            SetProperties(carReportSectionCell);
        }
        /// <summary>
        /// Null input leaves every property at its default. SectionTitle, Position,
        /// SectionCellCount and both section-type properties are not taken from the domain cell and
        /// keep their defaults until they are assigned separately.
        /// </summary>
        protected void SetProperties(Torraria.Domain.Models.CarReports.Cells.CarReportSectionCell carReportSectionCell)
        {
            if (carReportSectionCell is null) return;
            LeadingIcon = carReportSectionCell.LeadingIcon;
            TrailingIcon = carReportSectionCell.TrailingIcon;
            Label = carReportSectionCell.Label;
            CarReportCellType = carReportSectionCell.CarReportCellType;
            IsPremiumContent = carReportSectionCell.IsPremiumContent;
            IsInPremiumReport = carReportSectionCell.IsInPremiumReport;
            // Premium content in a non-premium report gives true. The same content in a premium
            // report gives false, and non-premium content is never locked here.
            ContentLocked = carReportSectionCell.IsPremiumContent && !carReportSectionCell.IsInPremiumReport;
            Description = carReportSectionCell.Description;
            ShowInfoIcon = carReportSectionCell.ShowInfoIcon;
            Car = carReportSectionCell.Car;
        }

        /// <summary>
        /// Each setter below follows the same pattern: compare with the stored value, store it,
        /// then raise PropertyChanged for that property.
        /// </summary>
        public TorrariaIcon LeadingIcon
        {
            get => _leadingIcon;
            set
            {
                if (_leadingIcon == value) return;
                _leadingIcon = value;
                RaisePropertyChanged(() => LeadingIcon);
            }
        }
        public TorrariaIcon TrailingIcon
        {
            get => _trailingIcon;
            set
            {
                if (_trailingIcon == value) return;
                _trailingIcon = value;
                RaisePropertyChanged(() => TrailingIcon);
            }
        }
        public string SectionTitle
        {
            get => _sectionTitle;
            set
            {
                // string.Equals(string, string) compares ordinally and treats two nulls as equal,
                // so null to null raises nothing.
                if (string.Equals(_sectionTitle, value)) return;
                _sectionTitle = value;
                RaisePropertyChanged(() => SectionTitle);
            }
        }
        public string Label
        {
            get => _label;
            set
            {
                if (string.Equals(_label, value)) return;
                _label = value;
                RaisePropertyChanged(() => Label);
            }
        }
        public CarReportCellType CarReportCellType
        {
            get => _carReportCellType;
            set
            {
                if (_carReportCellType == value) return;
                _carReportCellType = value;
                RaisePropertyChanged(() => CarReportCellType);
            }
        }
        /// <summary>
        /// Calls GetDefaultDisplayValue on every read without caching, and no setter raises a
        /// change for it, so bound views only see a new value when they read it again.
        /// </summary>
        public string DefaultDisplayValue => GetDefaultDisplayValue();

        public Car Car
        {
            get => _car;
            set
            {
                // The static object.Equals handles null on either side and otherwise defers to
                // Car's own Equals.
                if (Equals(_car, value)) return;
                _car = value;

                RaisePropertyChanged(() => Car);
            }
        }
        /// <summary>
        /// Position of item in section.
        /// </summary>
        public int Position
        {
            get => _position;
            set
            {
                if (_position == value) return;
                _position = value;
                // IsFirstPositionInSection is computed from Position, so it is notified here as
                // well; without it, a bound view would keep the old first-row state when the
                // position changes.
                RaisePropertyChanged(() => IsFirstPositionInSection);
                RaisePropertyChanged(() => Position);
            }
        }
        /// <summary>
        /// Number of cells in section.
        /// </summary>
        public int SectionCellCount
        {
            get => _sectionCellCount;
            set
            {
                if (_sectionCellCount == value) return;
                _sectionCellCount = value;
                RaisePropertyChanged(() => SectionCellCount);
            }
        }
        public CarReportSectionType CarReportSectionType
        {
            get => _carReportSectionType;
            set
            {
                if (_carReportSectionType == value) return;
                _carReportSectionType = value;
                RaisePropertyChanged(() => CarReportSectionType);
            }
        }
        public ReportSectionType ReportSectionType
        {
            get => _reportSectionType;
            set
            {
                if(_reportSectionType == value) return;
                _reportSectionType = value;
                RaisePropertyChanged(() => ReportSectionType);
            }
        }

        public bool IsPremiumContent
        {
            get => _isPremiumContent;
            set
            {
                if (_isPremiumContent == value) return;
                _isPremiumContent = value;
                RaisePropertyChanged(() => IsPremiumContent);
            }
        }

        public bool IsInPremiumReport
        {
            get => _isInPremiumReport;
            set
            {
                if (_isInPremiumReport == value) return;
                _isInPremiumReport = value;
                RaisePropertyChanged(() => IsInPremiumReport);
            }
        }

        /// <summary>
        /// The setter is public, but both SetProperties and UpdateData overwrite it from
        /// IsPremiumContent and IsInPremiumReport.
        /// </summary>
        public bool ContentLocked
        {
            get => _contentLocked;
            set
            {
                if (_contentLocked == value) return;
                _contentLocked = value;
                RaisePropertyChanged(() => ContentLocked);
            }
        }

        /// <summary>
        /// The commands are only stored and notified; nothing in this class creates or executes
        /// them, so they stay null until another object assigns them.
        /// </summary>
        public IMvxAsyncCommand CellLockedDialogCommand
        {
            get => _cellLockedDialogCommand;
            set
            {
                if (Equals(_cellLockedDialogCommand, value)) return;
                _cellLockedDialogCommand = value;
                RaisePropertyChanged(() => CellLockedDialogCommand);
            }
        }

        public IMvxAsyncCommand DescriptionDialogCommand
        {
            get => _descriptionDialogCommand;
            set
            {
                if (Equals(_descriptionDialogCommand, value)) return;
                _descriptionDialogCommand = value;
                RaisePropertyChanged(() => DescriptionDialogCommand);
            }
        }

        /// <summary>
        /// Positions count from 1: the default 0 gives false, 1 gives true, and 2 gives false.
        /// </summary>
        public bool IsFirstPositionInSection => Position == 1;

        public string Description
        {
            get => _description;
            set
            {
                // Ordinal comparison gives the same result as the plain string.Equals used by the
                // other string setters.
                if (string.Equals(_description, value, StringComparison.Ordinal)) return;
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        public bool ShowInfoIcon
        {
            get => _showInfoIcon;
            set
            {
                if (_showInfoIcon == value) return;
                _showInfoIcon = value;
                RaisePropertyChanged(() => ShowInfoIcon);
            }
        }

        /// <summary>
        /// Refreshes the shared properties from another cell view model; null is ignored.
        /// Description, ShowInfoIcon, Car, Position and the section types are left as they are,
        /// while SectionTitle, which SetProperties skips, is copied. Overrides should keep calling
        /// this base method if they rely on the lock state.
        /// </summary>
        public virtual void UpdateData(ICarReportSectionCell carReportSectionCell)
        {
            if (carReportSectionCell is null) return;
            LeadingIcon = carReportSectionCell.LeadingIcon;
            TrailingIcon = carReportSectionCell.TrailingIcon;
            Label = carReportSectionCell.Label;
            CarReportCellType = carReportSectionCell.CarReportCellType;
            IsPremiumContent = carReportSectionCell.IsPremiumContent;
            IsInPremiumReport = carReportSectionCell.IsInPremiumReport;
            // The lock is recomputed from the incoming premium flags, so a cell whose report
            // becomes premium unlocks even if ContentLocked was set directly.
            ContentLocked = carReportSectionCell.IsPremiumContent && !carReportSectionCell.IsInPremiumReport;
            SectionTitle = carReportSectionCell.SectionTitle;
        }
        /// <summary>
        /// Supplies the single text that DefaultDisplayValue exposes, for example when a dual cell
        /// shows this cell as one of its halves.
        /// </summary>
        protected abstract string GetDefaultDisplayValue();
    }
}
