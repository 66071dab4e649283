/*
 * A view model for a report cell that shows a product purchase button. The constructor copies the
 * product code and the button text. If the text is empty, it keeps the text pattern instead, so
 * that SetButtonPrice can fill in the label later. The button command, busy flag and detail text
 * are set from outside. Each of their setters raises a change notification only when the value
 * really changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models.CarReports.Cells;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionProductButtonCell : CarReportSectionCell, ICarReportSectionProductButtonCell, ICarReportSectionProductButtonWithLabelCell
    {
        private string _buttonText;
        private IMvxAsyncCommand _buttonClickCommand;
        private bool _isBusy;
        private string _detailText;

        public CarReportSectionProductButtonCell(CarReportProductButtonCell carReportProductButtonCell)
            : base(carReportProductButtonCell)
        {
            ProductCode = carReportProductButtonCell.ProductCode;
            ButtonText = carReportProductButtonCell.ButtonText;

            // The pattern is stored only when no fixed button text is given. A cell that has fixed
            // text keeps a null pattern, and SetButtonPrice then does nothing.
            if (string.IsNullOrEmpty(ButtonText))
            {
                ButtonTextPattern = carReportProductButtonCell.ButtonTextPattern;
            }
        }

        public string ProductCode { get; }
        public string ButtonTextPattern { get; }

        public string ButtonText
        {
            get => _buttonText;
            set
            {
                // The ordinal comparison means that a change in case alone counts as a new value
                // and raises a notification.
                if (string.Equals(_buttonText, value, StringComparison.Ordinal))
                    return;
                
                _buttonText = value;
                RaisePropertyChanged(() => ButtonText);
            }
        }

        public IMvxAsyncCommand ButtonClickCommand
        {
            get => _buttonClickCommand;
            set
            {
                // Commands are compared with Equals, so setting the same command again raises no
                // notification.
                if (Equals(_buttonClickCommand, value))
                    return;
                
                _buttonClickCommand = value;
                RaisePropertyChanged(() => ButtonClickCommand);
            }
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy == value)
                    return;
                
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        public string DetailText
        {
            get => _detailText;
            set
            {
                if (string.Equals(_detailText, value, StringComparison.Ordinal))
                    return;
                
                _detailText = value;
                RaisePropertyChanged(() => DetailText);
            }
        }

        [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
        public void SetButtonPrice(double price)
        {
            // A cell with no pattern keeps its button text as it is.
            if (string.IsNullOrEmpty(ButtonTextPattern))
                return;

            // The price fills the {0} slot of the pattern, formatted with the current culture. For
            // example, the pattern "Buy {0}" with a price of 99.5 gives "Buy 99.5" under an
            // English culture. The result goes through NAIfNull before it is assigned.
            ButtonText = string.Format(ButtonTextPattern, price).NAIfNull();
        }

        /// <summary>
        /// A button cell adds no default display value of its own.
        /// </summary>
        protected override string GetDefaultDisplayValue()
        {
            return string.Empty;
        }
    }
}
