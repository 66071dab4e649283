/*
 * A history cell that adds a settable int odometer reading and a get-only IsOdometerHistory flag.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionOdomoterHistoryCell : ICarReportSectionHistoryCell
    {
        int OdometerReading { get; set; }

        bool IsOdometerHistory { get; }
    }
}
