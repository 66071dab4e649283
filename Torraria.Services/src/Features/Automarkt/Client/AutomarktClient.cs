/*
 * Calls the Automarkt serverless functions through IHttpService. Each method names a function and
 * passes its request and the shared base URL. The four type arguments of GetFunctionResponse pair
 * the domain request and response with their DTOs. Results come back wrapped in Result, and each
 * method returns the task without awaiting it.
 */
using System.Threading.Tasks;
using Torraria.Domain;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Automarkt;
using Torraria.Dto.Automarkt;
using Torraria.Services.Features.Automarkt.Dtos;
using Torraria.Services.Features.Common.Services;

namespace Torraria.Services.Features.Automarkt.Client
{
    internal sealed class AutomarktClient : IAutomarktClient
    {
        /// <summary>
        /// The static initializer runs only once, so a later change to TORRARIA_FUNCTIONS_BASE_URL
        /// has no effect here; an unset variable falls back to the built-in address.
        /// </summary>
        private static readonly string FunctionsBaseUrl = System.Environment.GetEnvironmentVariable("TORRARIA_FUNCTIONS_BASE_URL") ?? "https://functions.example/api/";
        /// <summary>
        /// Shared by every call, and it does all the HTTP work for this class.
        /// </summary>
        private readonly IHttpService _httpService;

        public AutomarktClient(IHttpService httpService)
        {
            _httpService = httpService;
        }

        public Task<Result<GetAutomarktAdvertisementsResponse>> GetAutomarktAdvertisements(GetAutomarktAdvertisementsRequest getAutomarktAdvertisementsRequest)
        {
            return _httpService
                .GetFunctionResponse<GetAutomarktAdvertisementsRequest, GetAutomarktAdvertisementsRequestDto, GetAutomarktAdvertisementsResponseDto, GetAutomarktAdvertisementsResponse>(
                    getAutomarktAdvertisementsRequest,
                    FunctionsBaseUrl, "GetAutomarktAdvertisements",
                    null, 3);
        }

        /// <summary>
        /// Follows the same pattern as the listing call but targets the count function.
        /// </summary>
        public Task<Result<GetAutomarktAdvertisementsCountResponse>> GetAutomarktAdvertisementsCount(GetAutomarktAdvertisementsCountRequest getAutomarktAdvertisementsCountRequest)
        {
            return _httpService
                .GetFunctionResponse<GetAutomarktAdvertisementsCountRequest, GetAutomarktAdvertisementsCountRequestDto, GetAutomarktAdvertisementsCountResponseDto, GetAutomarktAdvertisementsCountResponse>(
                    getAutomarktAdvertisementsCountRequest,
                    FunctionsBaseUrl, "GetAutomarktAdvertisementsCount",
                    null, 3);
        }

        /// <summary>
        /// This function takes no request data, so a fixed descriptive string is sent and object is
        /// used as both request type arguments.
        /// </summary>
        public Task<Result<GetAutomarktBrandsAndModelsResponse>> GetBrandsAndModels()
        {
            return _httpService
                .GetFunctionResponse<object, object, GetAutomarktBrandsAndModelsResponseDto, GetAutomarktBrandsAndModelsResponse>(
                    "No request object needed",
                    FunctionsBaseUrl,
                    "GetAutomarktBrandsAndModels",
                    null, 
                    3);
        }

        /// <summary>
        /// Fetches a single advertisement, unlike the plural listing call above.
        /// </summary>
        public Task<Result<GetAutomarktAdvertisementResponse>> GetAutomarktAdvertisement(GetAutomarktAdvertisementRequest request)
        {
            return _httpService
                .GetFunctionResponse<GetAutomarktAdvertisementRequest, GetAutomarktAdvertisementRequestDto, GetAutomarktAdvertisementResponseDto, GetAutomarktAdvertisementResponse>(
                    request,
                    FunctionsBaseUrl,
                    "GetAutomarktAdvertisement",
                    null,
                    3);
        }

        /// <summary>
        /// Unlike the other calls, this one passes 1 rather than 3 as the final argument to
        /// GetFunctionResponse.
        /// </summary>
        public Task<Result<AddAutomarktEventResponse>> AddAutomarktEvent(AddAutomarktEventRequest request)
        {
            return _httpService
                .GetFunctionResponse<AddAutomarktEventRequest, AddAutomarktEventRequestDto, AddAutomarktEventResponseDto, AddAutomarktEventResponse>(
                    request,
                    FunctionsBaseUrl,
                    "AddAutomarktEvent",
                    null,
                    1);
        }

        /// <summary>
        /// The remote function is named SendAutomarktSellerEmail rather than after this method, so
        /// search for that name when tracing the call.
        /// </summary>
        public Task<Result<SendEmailToSellerResponse>> SendEmailToSeller(SendEmailToSellerRequest sendEmailToSellerRequest)
        {
            return _httpService
                .GetFunctionResponse<SendEmailToSellerRequest, SendEmailToSellerRequestDto, SendEmailToSellerResponseDto, SendEmailToSellerResponse>(
                    sendEmailToSellerRequest,
                    FunctionsBaseUrl,
                    "SendAutomarktSellerEmail",
                    null,
                    3);
        }
    }
}
