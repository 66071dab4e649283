/*
 * Refit contract for requesting a kilometer check and listing stored ones.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Dto.KilometerCheck;
using Polly;
using Refit;

namespace Torraria.Services.APIs.KilometerCheckApi
{
    public interface IKilometerCheckApi
    {
        /// <summary>
        /// Despite its Get name, this issues a PUT with the request DTO as body and returns the
        /// resulting KilometerCheckDto.
        /// </summary>
        [Put("/KilometerCheck")]
        Task<KilometerCheckDto> GetKilometerCheck([AliasAs("code")] string kilometerCheckFunctionKey, 
                                                  [Body] KilometerCheckRequestDto kilometerCheckRequest);

        [Get("/GetKilometerChecks")]
        Task<List<KilometerCheckDto>> GetKilometerChecks([AliasAs("code")] string getKilometerChecksFunctionKey);
    }
}
