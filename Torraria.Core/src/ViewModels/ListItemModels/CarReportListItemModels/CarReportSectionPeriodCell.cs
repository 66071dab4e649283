/*
 * Wraps a report cell describing a time span as bindable text of the form start - end, which also
 * serves as its default display value.
 */
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionPeriodCell : CarReportSectionCell, ICarReportSectionPeriodCell
    {
        public CarReportSectionPeriodCell(CarReportPeriodCell carReportPeriodCell)
            : base(carReportPeriodCell)
        {
            // The built period text passes through HiddenText with ContentLocked and then through
            // NAIfNull before it is stored.
            this.Text = this.GetPeriodText(carReportPeriodCell).HiddenText(this.ContentLocked).NAIfNull();
        }

        private string GetPeriodText(CarReportPeriodCell carReportPeriodCell)
        {
            var start = carReportPeriodCell.Start.AsString();
            var end = string.Empty;
            // An open-ended period has no End and is shown with the localized Present resource, so
            // a period with only a start reads as the start text, a dash, then that resource text.
            if (carReportPeriodCell.End.HasValue)
            {
                end = carReportPeriodCell.End.Value.AsString();
            }
            else
            {
                end = AppResources.Present;
            }

            return $"{start} - {end}";
        }

        protected override string GetDefaultDisplayValue() => Text;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]private string _text;
        public string Text
        {
            get => _text;
            set
            {
                if (_text == value) return;
                _text = value;
                RaisePropertyChanged(() => Text);
            }
        }
    }
}
