/*
 * Refit contract for parking: finding spots, managing a payment account, starting, stopping and
 * reading parkings, history, search predictions and promotions. Every call carries the key as the
 * code query parameter. Calls that take a request DTO send it as the body.
 */
using Torraria.Dto.Parking;
using Torraria.Dto.Parking.ParkingPromotions;
using Polly;
using Refit;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.ParkingApi
{
    public interface IParkingApi
    {
        /// <summary>
        /// Uses POST so the search criteria can go in the body.
        /// </summary>
        [Post("/GetNearbyParkingSpots")]
        Task<GetNearbyParkingSpotsResponseDto> GetNearbyParkingSpots([AliasAs("code")] string getNearbyParkingSpotsFunctionKey,
                                                                    [Body] GetNearbyParkingSpotsRequestDto getNearbyParkingSpotsRequestDto);

        /// <summary>
        /// A POST with no body: only the key is sent.
        /// </summary>
        [Post("/ParkingPaymentStatus")]
        Task<GetPaymentAccountStatusResponseDto> GetPaymentAccountStatus([AliasAs("code")] string parkingPaymentStatusFunctionKey);

        /// <summary>
        /// Like ParkingPaymentStatus, this POST carries no body, only the key.
        /// </summary>
        [Post("/ParkingPaymentRegistration")]
        Task<CreatePaymentRegistrationResponseDto> CreatePaymentAccount([AliasAs("code")] string parkingPaymentRegistrationFunctionKey);

        [Post("/CancelParkingPaymentAccount")]
        Task<CancelPaymentAccountResponseDto> CancelPaymentAccount([AliasAs("code")] string cancelParkingPaymentAccountFunctionKey);

        [Post("/CreateParking")]
        Task<CreateParkingResponseDto> CreateParking([AliasAs("code")] string createParkingFunctionKey,
                                                     [Body] CreateParkingRequestDto createParkingRequestDto);

        /// <summary>
        /// Returns a bare bool deserialized from the response body. A non-success status throws
        /// instead of yielding false.
        /// </summary>
        [Get("/UluHasAccount")]
        Task<bool> HasUluAccount([AliasAs("code")] string uluHasAccountFunctionKey);

        /// <summary>
        /// Stopping uses GET with only the key, so the parking to stop is not named in the call.
        /// </summary>
        [Get("/StopCurrentParking")]
        Task<StopParkingResponseDto> StopCurrentParking([AliasAs("code")] string stopCurrentParkingFunctionKey);

        /// <summary>
        /// The method name differs from the GetCurrentParking route it calls.
        /// </summary>
        [Get("/GetCurrentParking")]
        Task<GetCurrentParkingResponseDto> GetCurrentActiveParking([AliasAs("code")] string getCurrentParkingFunctionKey);

        [Get("/ParkingHistory")]
        Task<GetParkingHistoryResponseDto> GetParkingHistory([AliasAs("code")] string parkingHistoryFunctionKey);

        /// <summary>
        /// The body DTO carries the search. The result type speaks of predictions, while the route
        /// speaks of parking spots.
        /// </summary>
        [Post("/GetParkingSpotsBySearchQuery")]
        Task<GetSearchPredictionResponseDto> GetParkingSearchPredictions([AliasAs("code")] string getParkingSpotsBySearchQueryFunctionKey,
                                                                         [Body] GetSearchPredictionRequestDto getSearchPredictionRequestDto);

        /// <summary>
        /// GET with only the key; the method name differs from the GetParkingPromotion route.
        /// </summary>
        [Get("/GetParkingPromotion")]
        Task<ParkingPromotionGetResponseDto> GetParkingPromotionResponse([AliasAs("code")] string getParkingPromotionFunctionKey);
    }
}
