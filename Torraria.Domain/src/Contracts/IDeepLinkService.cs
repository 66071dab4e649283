/*
 * Handles a deep link, given as a URL string, asynchronously.
 */
using System.Threading.Tasks;

namespace Torraria.Domain.Contracts
{
    public interface IDeepLinkService
    {
        Task DeepLinkUrl(string url);
    }
}
