/*
 * Wraps a car report as the single read-only parameter for navigating to the car report screen.
 */
using Torraria.Domain.Models.CarReports;

namespace Torraria.Core.ViewModels.CarReports
{
    public class CarReportViewModelParameter
    {
        public CarReportViewModelParameter(CarReport carReport)
        {
            CarReport = carReport;
        }

        public CarReport CarReport { get; }
    }
}
