/*
 * Runs the account flows (sign-up, update, deletion and login), each split into a request call and
 * a verify call, plus reading the account and a liveness check. Each flow method maps the domain
 * request to its DTO with the injected AutoMapper instance. It then sends that DTO through the
 * inherited Call with the endpoint's Config function key and maps the returned DTO back to a
 * domain response. The client keeps no state between the two steps. Anything that links a request
 * to its verification must therefore travel in the caller's request objects.
 */
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.AccountUpdate;
using Torraria.Dto.AccountUpdate;
using Torraria.Services.APIs.AccountApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Refit;
using Xablu.WebApiClient.Enums;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Clients
{
    internal class TorrariaAccountClient : ApiClient<IAccountApi>, ITorrariaAccountClient
    {
        /// <summary>
        /// Converts between domain models and wire DTOs in both directions. The AutoMapper
        /// configuration must define every request and response pair used here, otherwise Map
        /// throws at runtime.
        /// </summary>
        private readonly IMapper _mapper;

        public TorrariaAccountClient(IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService, IConnectivityService connectivityService, IMvxLog mvxLog, IMapper mapper)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// First step of sign-up; the result is expected to feed VerifyCreateTorrariaAccount, which
        /// completes the account.
        /// </summary>
        public async Task<CreateTorrariaAccountResponse> CreateTorrariaAccount(
            CreateTorrariaAccountRequest createTorrariaAccountRequest)
        {
            // Mapping happens before the call, so a missing map throws before any request is sent.
            var createTorrariaAccountRequestDto =
                _mapper.Map<CreateTorrariaAccountRequestDto>(createTorrariaAccountRequest);
            // Uses default Call settings, with no numeric or priority arguments, unlike
            // GetAccount.
            var createTorrariaAccountResponseDto = await Call(api =>
                    api.CreateTorrariaAccount(Config.CreateTorrariaAccountFunctionKey, createTorrariaAccountRequestDto))
                .ConfigureAwait(false);

            // The DTO is converted back so that callers only handle domain types, never the wire
            // DTO.
            var createTorrariaAccountResponse =
                _mapper.Map<CreateTorrariaAccountResponse>(createTorrariaAccountResponseDto);

            return createTorrariaAccountResponse;
        }

        /// <summary>
        /// Second step of sign-up; the response of CreateTorrariaAccount is expected to come first.
        /// </summary>
        public async Task<VerifyCreateTorrariaAccountResponse> VerifyCreateTorrariaAccount(
            VerifyCreateTorrariaAccountRequest verifyCreateTorrariaAccountRequest)
        {
            // Follows the same map, call, map shape as CreateTorrariaAccount, but with the verify
            // function key and types.
            var verifyCreateTorrariaAccountRequestDto =
                _mapper.Map<VerifyCreateTorrariaAccountRequestDto>(verifyCreateTorrariaAccountRequest);
            var verifyCreateTorrariaAccountResponseDto = await Call(api =>
                    api.VerifyCreateTorrariaAccount(Config.VerifyCreateTorrariaAccountFunctionKey,
                        verifyCreateTorrariaAccountRequestDto))
                .ConfigureAwait(false);

            var verifyCreateTorrariaAccountResponse =
                _mapper.Map<VerifyCreateTorrariaAccountResponse>(verifyCreateTorrariaAccountResponseDto);

            return verifyCreateTorrariaAccountResponse;
        }

        /// <summary>
        /// First step of an account change; VerifyUpdateTorrariaAccount completes it.
        /// </summary>
        public async Task<UpdateTorrariaAccountResponse> UpdateTorrariaAccount(
            UpdateTorrariaAccountRequest updateTorrariaAccountRequest)
        {
            var updateTorrariaAccountRequestDto =
                _mapper.Map<UpdateTorrariaAccountRequestDto>(updateTorrariaAccountRequest);
            // Update uses its own function key. The request DTO is whatever AutoMapper produced
            // from the domain request.
            var updateTorrariaAccountResponseDto = await Call(api =>
                    api.UpdateTorrariaAccount(Config.UpdateTorrariaAccountFunctionKey, updateTorrariaAccountRequestDto))
                .ConfigureAwait(false);

            var updateTorrariaAccountResponse =
                _mapper.Map<UpdateTorrariaAccountResponse>(updateTorrariaAccountResponseDto);

            return updateTorrariaAccountResponse;
        }

        /// <summary>
        /// Completes an update. It mirrors VerifyCreateTorrariaAccount, using the update verify key
        /// and types.
        /// </summary>
        public async Task<VerifyUpdateTorrariaAccountResponse> VerifyUpdateTorrariaAccount(
            VerifyUpdateTorrariaAccountRequest verifyUpdateTorrariaAccountRequest)
        {
            var verifyUpdateTorrariaAccountRequestDto =
                _mapper.Map<VerifyUpdateTorrariaAccountRequestDto>(verifyUpdateTorrariaAccountRequest);
            var verifyUpdateTorrariaAccountResponseDto = await Call(api =>
                    api.VerifyUpdateTorrariaAccount(Config.VerifyUpdateTorrariaAccountFunctionKey,
                        verifyUpdateTorrariaAccountRequestDto))
                .ConfigureAwait(false);

            var verifyUpdateTorrariaAccountResponse =
                _mapper.Map<VerifyUpdateTorrariaAccountResponse>(verifyUpdateTorrariaAccountResponseDto);

            return verifyUpdateTorrariaAccountResponse;
        }

        /// <summary>
        /// First step of deletion; VerifyDeleteTorrariaAccount completes it.
        /// </summary>
        public async Task<DeleteTorrariaAccountResponse> DeleteTorrariaAccount(
            DeleteTorrariaAccountRequest deleteTorrariaAccountRequest)
        {
            var deleteTorrariaAccountRequestDto =
                _mapper.Map<DeleteTorrariaAccountRequestDto>(deleteTorrariaAccountRequest);
            // The deletion request goes out with Call's default settings, and its mapped response
            // is what the caller receives.
            var deleteTorrariaAccountResponseDto = await Call(api =>
                    api.DeleteTorrariaAccount(Config.DeleteTorrariaAccountFunctionKey, deleteTorrariaAccountRequestDto))
                .ConfigureAwait(false);

            var deleteTorrariaAccountResponse =
                _mapper.Map<DeleteTorrariaAccountResponse>(deleteTorrariaAccountResponseDto);

            return deleteTorrariaAccountResponse;
        }

        /// <summary>
        /// Completes deletion with its own request and response types. This class carries nothing
        /// over from DeleteTorrariaAccount.
        /// </summary>
        public async Task<VerifyDeleteTorrariaAccountResponse> VerifyDeleteTorrariaAccount(
            VerifyDeleteTorrariaAccountRequest verifyDeleteTorrariaAccountRequest)
        {
            var verifyDeleteTorrariaAccountRequestDto =
                _mapper.Map<VerifyDeleteTorrariaAccountRequestDto>(verifyDeleteTorrariaAccountRequest);
            var verifyDeleteTorrariaAccountResponseDto = await Call(api =>
                    api.VerifyDeleteTorrariaAccount(Config.VerifyDeleteTorrariaAccountFunctionKey,
                        verifyDeleteTorrariaAccountRequestDto))
                .ConfigureAwait(false);

            var verifyDeleteTorrariaAccountResponse =
                _mapper.Map<VerifyDeleteTorrariaAccountResponse>(verifyDeleteTorrariaAccountResponseDto);

            return verifyDeleteTorrariaAccountResponse;
        }

        /// <summary>
        /// First step of login; VerifyLoginTorrariaAccount completes it.
        /// </summary>
        public async Task<LoginTorrariaAccountResponse> LoginTorrariaAccount(
            LoginTorrariaAccountRequest loginTorrariaAccountRequest)
        {
            var loginTorrariaAccountRequestDto =
                _mapper.Map<LoginTorrariaAccountRequestDto>(loginTorrariaAccountRequest);
            // The login request is sent with default Call settings, like the other flow starts.
            var loginTorrariaAccountResponseDto = await Call(api =>
                    api.LoginTorrariaAccount(Config.LoginTorrariaAccountFunctionKey, loginTorrariaAccountRequestDto))
                .ConfigureAwait(false);

            var loginTorrariaAccountResponse =
                _mapper.Map<LoginTorrariaAccountResponse>(loginTorrariaAccountResponseDto);

            return loginTorrariaAccountResponse;
        }

        /// <summary>
        /// Completes login. The verify request is mapped fresh, and no token or session is kept on
        /// this client afterwards.
        /// </summary>
        public async Task<VerifyLoginTorrariaAccountResponse> VerifyLoginTorrariaAccount(
            VerifyLoginTorrariaAccountRequest verifyLoginTorrariaAccountRequest)
        {
            var verifyLoginTorrariaAccountRequestDto =
                _mapper.Map<VerifyLoginTorrariaAccountRequestDto>(verifyLoginTorrariaAccountRequest);
            var verifyLoginTorrariaAccountResponseDto = await Call(api =>
                    api.VerifyLoginTorrariaAccount(Config.VerifyLoginTorrariaAccountFunctionKey,
                        verifyLoginTorrariaAccountRequestDto))
                .ConfigureAwait(false);

            var verifyLoginTorrariaAccountResponse =
                _mapper.Map<VerifyLoginTorrariaAccountResponse>(verifyLoginTorrariaAccountResponseDto);

            return verifyLoginTorrariaAccountResponse;
        }

        /// <summary>
        /// This is the only method in this client that passes 3, 10 and a priority to Call. When
        /// failSilently is true it picks Priority.Speculative; when false it picks
        /// Priority.UserInitiated.
        /// </summary>
        public async Task<GetTorrariaAccountResponse> GetAccount(bool failSilently)
        {
            var getAccountResponseDto = await Call(api =>
                    api.GetTorrariaAccount(Config.GetMyTorrariaAccountFunctionKey),
                3, 10,
                failSilently ? Priority.Speculative : Priority.UserInitiated)
                .ConfigureAwait(false);

            // The DTO returned by Call is mapped straight to GetTorrariaAccountResponse, with no
            // null check of its own here.
            var getAccountResponse = _mapper.Map<GetTorrariaAccountResponse>(getAccountResponseDto);

            return getAccountResponse;
        }

        /// <summary>
        /// Reports whether the account-alive endpoint answers with a success status.
        /// </summary>
        public async Task<bool> AccountAlive()
        {
            // Passes 1 and 5 to Call instead of the 3 and 10 used by the read calls, and gives no
            // priority argument.
            var response = await Call(api =>
                api.AccountAlive(Config.AccountAliveFunctionKey), 1, 5).ConfigureAwait(false);
            // Returns false when Call yields no response or a non-success status. No response body
            // is read.
            return response?.IsSuccessStatusCode ?? false;
        }
    }
}
