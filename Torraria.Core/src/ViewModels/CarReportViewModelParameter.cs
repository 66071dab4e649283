/*
 * Wraps one CarReport, which is set at construction and read-only afterwards.
 */
using Torraria.Domain.Models.CarReports;

namespace Torraria.Core.ViewModels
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
