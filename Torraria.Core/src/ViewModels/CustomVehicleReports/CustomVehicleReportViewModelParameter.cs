/*
 * Holds one CustomReport reference, stored as given (null is not rejected) and readable only
 * through a getter-only property.
 */
using Torraria.Domain.Models.CustomReportConfigurations;

namespace Torraria.Core.ViewModels.CustomVehicleReports
{
    public class CustomVehicleReportViewModelParameter
    {
        public CustomVehicleReportViewModelParameter(CustomReport customReport)
        {
            CustomReport = customReport;
        }

        public CustomReport CustomReport { get; }
    }
}
