/*
 * Fetches kilometer check results from the kilometer check API, either one check for a given
 * request or the full list. Each call goes through the inherited Call wrapper with that endpoint's
 * own function key from Config.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Dto.KilometerCheck;
using Torraria.Services.APIs.KilometerCheckApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Xablu.WebApiClient.Enums;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Clients
{
    internal class KilometerCheckClient : ApiClient<IKilometerCheckApi>, IKilometerCheckClient
    {
        public KilometerCheckClient(IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService, IConnectivityService connectivityService, IMvxLog mvxLog)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }

        /// <summary>
        /// The single lookup uses Call's default settings with no numeric or priority arguments,
        /// and the request DTO goes to the API unchanged.
        /// </summary>
        public Task<KilometerCheckDto> GetKilometerCheck(KilometerCheckRequestDto kilometerCheckRequest)
        {
            return Call(api =>
                api.GetKilometerCheck(Config.KilometerCheckFunctionKey, kilometerCheckRequest));
        }

        /// <summary>
        /// The list read passes 3 and 10 to Call. When failSilently is true it selects
        /// Priority.Speculative; when false it selects Priority.UserInitiated.
        /// </summary>
        public Task<List<KilometerCheckDto>> GetKilometerChecks(bool failSilently)
        {
            return Call(api =>
                    api.GetKilometerChecks(Config.GetKilometerChecksFunctionKey),
                3, 10,
                failSilently ? Priority.Speculative : Priority.UserInitiated);
        }
    }
}
