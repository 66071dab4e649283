/*
 * Declares a class with only an empty parameterless constructor and no members.
 */
namespace Torraria.Services.Features.CarReports.Constants
{
    public class CarReportConstants
    {
        public CarReportConstants()
        {
        }
    }
}
