/*
 * Declares fetching one kilometer check from a request DTO, or the whole list with a required
 * failSilently flag.
 */
using Torraria.Dto.KilometerCheck;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface IKilometerCheckClient
    {
        Task<KilometerCheckDto> GetKilometerCheck(KilometerCheckRequestDto kilometerCheckRequest);

        Task<List<KilometerCheckDto>> GetKilometerChecks(bool failSilently);
    }
}
