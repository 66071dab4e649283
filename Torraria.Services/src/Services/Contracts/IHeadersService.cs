/*
 * Declares building a header dictionary, with extraHeaders optional and defaulting to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IHeadersService
    {
        Task<Dictionary<string, string>> CreateHeaders(IList<KeyValuePair<string, string>> extraHeaders = null);
    }
}
