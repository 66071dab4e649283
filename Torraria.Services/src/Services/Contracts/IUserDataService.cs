/*
 * Contract for refreshing, initializing and deleting cached user data; the first two report
 * success as a bool.
 */
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IUserDataService
    {
        Task<bool> RefreshAllUserData(bool failSilently = false);

        Task<bool> InitializeUserData(bool failSilently = false);

        Task DeleteAllCachedData();
    }
}
