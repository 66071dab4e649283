/*
 * Declares awaitable navigation to a car report by license plate number; the Task yields a bool.
 */
using System.Threading.Tasks;

namespace Torraria.Core.Services.Contracts
{
    public interface ICarReportNavigationService
    {
        Task<bool> NavigateToCarReport(string licensePlateNumber, bool refresh = false);
    }
}
