/*
 * Checks environment-sticker eligibility for a licence plate. The plate is wrapped in a request
 * DTO and sent through the Refit API by the Call helper of the shared ApiClient base. AutoMapper
 * then turns the DTO reply into the domain type.
 */
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Dto.EnvironmentStickers;
using Torraria.Services.APIs.EnvironmentStickerApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using MvvmCross.Logging;

namespace Torraria.Services.Clients
{
    internal sealed class EnvironmentStickerClient : ApiClient<IEnvironmentStickerApi>, IEnvironmentStickerClient
    {
        /// <summary>
        /// Converts the API response DTO into the domain model returned to callers.
        /// </summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// Everything except the mapper goes to the ApiClient base, which makes the call.
        /// </summary>
        public EnvironmentStickerClient(IApiExceptionHandlerService apiExceptionHandlerService, IHeadersService headersService, IConnectivityService connectivityService, IMvxLog mvxLog, IMapper mapper)
        : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
            _mapper = mapper;
        }

        public async Task<VehicleEligibleForEnvironmentStickerResponse> VehicleEligibleForEnvironmentSticker(string licensePlateNumber)
        {
            var vehicleEligibleForEnvironmentStickerRequestDto = new VehicleEligibleForEnvironmentStickerRequestDto
            {
                LicensePlateNumber = licensePlateNumber
            };

            // TORRARIA_FUNCTIONS_BASE_URL is read on every call, and the built-in address is used
            // when the variable is unset; the fixed key is sent as the "code" query value.
            var vehicleEligibleForEnvironmentStickerResponseDto = await
                Call(api =>
                        api.VehicleEligibleForEnvironmentSticker("<function-key>", vehicleEligibleForEnvironmentStickerRequestDto),
                    3, 10, default, null, System.Environment.GetEnvironmentVariable("TORRARIA_FUNCTIONS_BASE_URL") ?? "https://functions.example/api/").ConfigureAwait(false);

            return _mapper.Map<VehicleEligibleForEnvironmentStickerResponse>(vehicleEligibleForEnvironmentStickerResponseDto);
        }
    }
}
