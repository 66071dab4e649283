/*
 * Shared contract through which the data services here expose a parameterless InitializeData call.
 */
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IUserDataCommandListener
    {
        Task InitializeData();
    }
}
