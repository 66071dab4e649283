/*
 * Carries one boolean, set once by the constructor and readable only through a getter-only
 * property afterwards.
 */
namespace Torraria.Core.ViewModels.CustomVehicleReports
{
    public class CustomVehicleReportViewModelResult
    {
        public CustomVehicleReportViewModelResult(bool reportChanged)
        {
            ReportChanged = reportChanged;
        }

        public bool ReportChanged { get; }
    }
}
