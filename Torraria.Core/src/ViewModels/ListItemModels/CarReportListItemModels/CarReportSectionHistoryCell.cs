/*
 * History entry view model holding a date, text, title and fault flag, plus a
 * CarReportSectionPositionDetail object that mirrors premium state, entry count and position. The
 * setters for IsInPremiumReport, HistoryCellCount and HistoryCellPosition push their new value
 * into that object after notifying, so it stays in step with those three properties.
 */
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Domain.Models;
using MvvmCross.ViewModels;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Schema;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionHistoryCell : CarReportSectionCell, IMvxNotifyPropertyChanged, ICarReportSectionHistoryCell
    {
        #region Variables
        private string _text;
        private bool _faulted;
        /// <summary>
        /// Backs a property that hides the base IsInPremiumReport. The base constructor assigns
        /// only the base property, so this field starts false.
        /// </summary>
        private bool _isInPremiumReport;
        private int _historyCellCount;
        private int _historyCellposition;
        #endregion
        public CarReportSectionHistoryCell(CarReportHistoryCell carReportHistoryCell) : base(carReportHistoryCell)
        {
            Date = carReportHistoryCell.Date;
            // A null or empty domain Text falls back to Description, so an entry with only a
            // description still shows text.
            Text = string.IsNullOrEmpty(carReportHistoryCell.Text) ? carReportHistoryCell.Description : carReportHistoryCell.Text;
            Faulted = carReportHistoryCell.Faulted;
            // Created in the constructor before any setter below can run, because those setters
            // write into it. At this point Position and SectionCellCount still hold their defaults
            // of 0, and IsInPremiumReport refers to the hiding property.
            PositionDetail = new CarReportSectionPositionDetail
            {
                IsPremium = IsInPremiumReport,
                NumberSections = SectionCellCount,
                Section = Position
            };
        }
        public DateTime Date { get; }

        public string Text
        {
            get => _text;
            set
            {
                if (string.Equals(_text, value)) return;
                _text = value;
                RaisePropertyChanged(() => Text);
            }
        }
        public string Title => Label.NAIfNull();
        public bool Faulted
        {
            get => _faulted;
            set
            {
                if (_faulted == value) return;
                _faulted = value;
                RaisePropertyChanged(() => Faulted);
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
                // The detail object is updated after the notification, and only when the value
                // actually changed.
                PositionDetail.IsPremium = value;
            }
        }

        public int HistoryCellCount
        {
            get => _historyCellCount;
            set
            {
                if (_historyCellCount == value) return;
                _historyCellCount = value;
                RaisePropertyChanged(() => HistoryCellCount);
                PositionDetail.NumberSections = value;
            }
        }

        public int HistoryCellPosition
        {
            get => _historyCellposition;
            set
            {
                if (_historyCellposition == value) return;
                _historyCellposition = value;
                RaisePropertyChanged(() => HistoryCellPosition);
                PositionDetail.Section = value;
            }
        }

        public CarReportSectionPositionDetail PositionDetail { get; }

        protected override string GetDefaultDisplayValue()
        {
            return Date.AsString();
        }
    }
}
