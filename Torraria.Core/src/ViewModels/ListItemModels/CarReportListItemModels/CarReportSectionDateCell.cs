/*
 * Date cell view model that turns the domain date into a display string, taking the lock state
 * into account. That string is also the cell's default display value.
 */
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using MvvmCross.ViewModels;
using System.Diagnostics.CodeAnalysis;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionDateCell : CarReportSectionCell, IMvxNotifyPropertyChanged, ICarReportSectionDateCell
    {
        private string _text;
        public CarReportSectionDateCell(CarReportDateCell carReportDateCell) : base(carReportDateCell)
        {
            // This relies on the base constructor having already computed ContentLocked from the
            // premium flags; the chain runs AsString, then HiddenText with that flag, then
            // NAIfNull.
            Text = carReportDateCell.Date.AsString().HiddenText(ContentLocked).NAIfNull();
        }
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
        protected override string GetDefaultDisplayValue()
        {
            return Text;
        }
    }
}
