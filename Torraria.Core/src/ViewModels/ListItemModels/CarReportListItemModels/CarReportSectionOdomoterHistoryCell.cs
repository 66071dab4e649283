/*
 * Extends the history cell with an odometer reading, copying the reading and the text from the
 * domain cell. IsOdometerHistory is always true, so bindings can tell this kind of history cell
 * apart.
 */
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    internal class CarReportSectionOdomoterHistoryCell : CarReportSectionHistoryCell,
        ICarReportSectionOdomoterHistoryCell
    {
        public CarReportSectionOdomoterHistoryCell(CarReportOdometerHistoryCell carReportOdometerHistoryCell)
            : base(carReportOdometerHistoryCell)
        {
            OdometerReading = carReportOdometerHistoryCell.OdometerReading;
            // The text is copied as given, without HiddenText or other formatting.
            this.Text = carReportOdometerHistoryCell.Text;
        }

        private int _odometerReading;

        public int OdometerReading
        {
            get => _odometerReading;
            set
            {
                if (_odometerReading == value) return;
                _odometerReading = value;
                RaisePropertyChanged(() => OdometerReading);
            }
        }

        public bool IsOdometerHistory => true;
    }
}
