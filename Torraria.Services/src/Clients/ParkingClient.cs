/*
 * Exposes the parking backend to the rest of the app, with one method per endpoint that forwards a
 * single request through the inherited Call helper on the IParkingApi interface. Each method reads
 * its own function key from the static Config and passes it as the first argument of the API call,
 * followed by any request DTO unchanged. All eleven calls use maxAttempts 3 and connectionTimeout
 * 10, so the only setting that varies is priority. Four read methods take a failSilently flag that
 * selects Background instead of UserInitiated priority, and the promotion lookup is fixed at
 * Background. No state is kept between calls, so the methods need no particular order.
 */
using MvvmCross.Logging;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Dto.Parking;
using Torraria.Services.APIs.ParkingApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Xablu.WebApiClient.Enums;
using Torraria.Dto.Parking.ParkingPromotions;
using Torraria.Settings;

namespace Torraria.Services.Clients
{
    /// <summary>
    /// The class is internal, so code outside the assembly reaches it only through IParkingClient.
    /// </summary>
    internal class ParkingClient : ApiClient<IParkingApi>, IParkingClient
    {
        /// <summary>
        /// The class holds no fields of its own, and all four services are handed to the base class
        /// unchanged.
        /// </summary>
        public ParkingClient(IApiExceptionHandlerService apiExceptionHandlerService, IHeadersService headersService, IConnectivityService connectivityService, IMvxLog mvxLog)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }

        public Task<GetNearbyParkingSpotsResponseDto> GetNearbyParkingSpots(GetNearbyParkingSpotsRequestDto getNearbyParkingSpotsRequestDto)
        {
            // The request DTO is captured by the lambda and sent as given, with no checks made
            // here.
            return Call(api => api.GetNearbyParkingSpots(Config.GetNearbyParkingSpotsFunctionKey, getNearbyParkingSpotsRequestDto),
                maxAttempts: 3,
                connectionTimeout: 10);
        }

        public Task<GetPaymentAccountStatusResponseDto> GetPaymentAccountStatus(bool failSilently = false)
        {
            // A failSilently of true maps to Priority.Background, and the default of false maps to
            // Priority.UserInitiated. HasUluAccount, GetCurrentActiveParking and GetParkingHistory
            // repeat the same mapping.
            var priority = failSilently ? Priority.Background : Priority.UserInitiated;
            var call = Call(api => api.GetPaymentAccountStatus(Config.ParkingPaymentStatusFunctionKey),
                maxAttempts: 3,
                connectionTimeout: 10,
                priority: priority);

            // The task from Call is returned without awaiting, so this method adds no continuation
            // of its own.
            return call;
        }
        public Task<CreatePaymentRegistrationResponseDto> CreatePaymentAccount()
        {
            return Call(api => api.CreatePaymentAccount(Config.ParkingPaymentRegistrationFunctionKey),
                maxAttempts: 3,
                connectionTimeout: 10);
        }

        public Task<CancelPaymentAccountResponseDto> CancelPaymentAccount()
        {
            return Call(api => api.CancelPaymentAccount(Config.CancelParkingPaymentAccountFunctionKey),
                maxAttempts: 3,
                connectionTimeout: 10);
        }

        public Task<CreateParkingResponseDto> CreateParking(CreateParkingRequestDto createParkingRequestDto)
        {
            return Call(api => api.CreateParking(Config.CreateParkingFunctionKey, createParkingRequestDto),
                maxAttempts: 3,
                connectionTimeout: 10);
        }

        public Task<bool> HasUluAccount(bool failSilently = false)
        {
            var priority = failSilently ? Priority.Background : Priority.UserInitiated;
            // The API result here is a plain bool, unlike the other methods, which return response
            // DTOs.
            var call = Call(api => api.HasUluAccount(Config.UluHasAccountFunctionKey),
                maxAttempts: 3,
                connectionTimeout: 10,
                priority: priority);

            return call;
        }

        public Task<StopParkingResponseDto> StopCurrentParking()
        {
            return Call(api => api.StopCurrentParking(Config.StopCurrentParkingFunctionKey),
                maxAttempts: 3,
                connectionTimeout: 10);
        }

        public Task<GetCurrentParkingResponseDto> GetCurrentActiveParking(bool failSilently = false)
        {
            var priority = failSilently ? Priority.Background : Priority.UserInitiated;
            var call = Call(api => api.GetCurrentActiveParking(Config.GetCurrentParkingFunctionKey),
                maxAttempts: 3,
                connectionTimeout: 10,
                priority: priority);

            return call;
        }

        public Task<GetParkingHistoryResponseDto> GetParkingHistory(bool failSilently = false)
        {
            var priority = failSilently ? Priority.Background : Priority.UserInitiated;
            var call = Call(api => api.GetParkingHistory(Config.ParkingHistoryFunctionKey),
                maxAttempts: 3,
                connectionTimeout: 10,
                priority: priority);

            return call;
        }

        public Task<GetSearchPredictionResponseDto> GetParkingSearchPredictions(GetSearchPredictionRequestDto getSearchPredictionRequestDto)
        {
            return Call(api => api.GetParkingSearchPredictions(Config.GetParkingSpotsBySearchQueryFunctionKey, getSearchPredictionRequestDto),
                maxAttempts: 3,
                connectionTimeout: 10);
        }

        public Task<ParkingPromotionGetResponseDto> GetParkingPromotionResponse()
        {
            // Priority is always Background here, with no failSilently option, unlike the other
            // read methods, which let the caller choose.
            return Call(api => api.GetParkingPromotionResponse(Config.GetParkingPromotionFunctionKey),
                maxAttempts: 3,
                connectionTimeout: 10,
                priority: Priority.Background);
        }
    }
}
