/*
 * Wraps a plain text report cell as a bindable item whose Text, passed through HiddenText with the
 * base class's ContentLocked flag, is also its default display value.
 */
using System;
using System.Diagnostics;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionMultilineCell : CarReportSectionCell, ICarReportSectionMultilineCell
    {
        public CarReportSectionMultilineCell(CarReportTextCell carReportTextCell)
            : base(carReportTextCell)
        {
            this.Text = carReportTextCell.Text.HiddenText(this.ContentLocked);
        }

        protected override string GetDefaultDisplayValue() => Text;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _text;

        public string Text
        {
            get => _text;
            set
            {
                // Ordinal comparison means only an actual character difference raises
                // PropertyChanged for Text.
                if (string.Equals(_text, value, StringComparison.Ordinal)) return;
                _text = value;
                RaisePropertyChanged(() => Text);
            }
        }
    }
}
