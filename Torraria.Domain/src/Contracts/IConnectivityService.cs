/*
 * Reports connectivity and shows alerts to the user; AlertIfNoInternet runs asynchronously and
 * returns a boolean.
 */
using System.Threading.Tasks;

namespace Torraria.Domain.Contracts
{
    public interface IConnectivityService
    {
        bool IsConnected { get; }
        void AlertUserMessage(string message);
        void AlertSomethingWentWrong();
        Task<bool> AlertIfNoInternet();
    }
}
