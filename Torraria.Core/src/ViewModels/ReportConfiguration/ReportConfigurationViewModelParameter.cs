/*
 * Carries an optional license plate into Prepare, where a non-empty value enables the sharing
 * section.
 */
namespace Torraria.Core.ViewModels.ReportConfiguration
{
    public class ReportConfigurationViewModelParameter
    {
        public ReportConfigurationViewModelParameter(string licensePlateNumber)
        {
            LicensePlateNumber = licensePlateNumber;
        }

        public string LicensePlateNumber { get; }
    }
}
