/*
 * Fetches and activates remote settings, and reads them as an object of the requested type.
 */
using System.Threading.Tasks;

namespace Torraria.Domain.Contracts
{
    public interface IRemoteConfigurationService
    {
        Task FetchAndActivateAsync();

        Task<TInput> GetAsync<TInput>();
    }
}
