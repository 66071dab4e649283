/*
 * Declares parking API calls for spot search and predictions, payment account setup and status,
 * parking history, promotions, and creating, stopping or reading the active parking. Every call
 * maps to its own response DTO except HasUluAccount, which returns a bool.
 */
using Torraria.Dto.Parking;
using System.Threading.Tasks;
using Torraria.Dto.Parking.ParkingPromotions;


namespace Torraria.Services.Clients.Contracts
{
    public interface IParkingClient
    {
        Task<GetNearbyParkingSpotsResponseDto> GetNearbyParkingSpots(GetNearbyParkingSpotsRequestDto getNearbyParkingSpotsRequestDto);

        /// <summary>
        /// Four calls take failSilently, defaulting to false: this one, HasUluAccount,
        /// GetParkingHistory and GetCurrentActiveParking.
        /// </summary>
        Task<GetPaymentAccountStatusResponseDto> GetPaymentAccountStatus(bool failSilently = false);

        Task<CreatePaymentRegistrationResponseDto> CreatePaymentAccount();

        Task<CancelPaymentAccountResponseDto> CancelPaymentAccount();

        Task<bool> HasUluAccount(bool failSilently = false);

        Task<GetParkingHistoryResponseDto> GetParkingHistory(bool failSilently = false);

        /// <summary>
        /// Takes no identifier, unlike CreateParking, which needs a request DTO.
        /// </summary>
        Task<StopParkingResponseDto> StopCurrentParking();
        Task<CreateParkingResponseDto> CreateParking(CreateParkingRequestDto createParkingRequestDto);

        Task<GetCurrentParkingResponseDto> GetCurrentActiveParking(bool failSilently = false);

        Task<GetSearchPredictionResponseDto> GetParkingSearchPredictions(GetSearchPredictionRequestDto getSearchPredictionRequestDto);

        Task<ParkingPromotionGetResponseDto> GetParkingPromotionResponse();
    }
}
