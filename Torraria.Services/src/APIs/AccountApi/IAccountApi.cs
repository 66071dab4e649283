/*
 * Declares the Refit contract for account calls. Create, delete, update and login each come as a
 * pair: a POST that starts the step and a POST to the matching /verify route that completes it,
 * each with its own request and response DTO. Every method takes a function key, which Refit sends
 * as the functionKey query parameter because it has no [Body] attribute, while any DTO goes as the
 * request body. Methods that return a plain DTO raise an ApiException on a failed status.
 */
using System.Threading.Tasks;
using Torraria.Dto.Account;
using Torraria.Dto.AccountUpdate;
using Refit;

namespace Torraria.Services.APIs.AccountApi
{
    public interface IAccountApi : IApi
    {
        /// <summary>
        /// Starts creation; nothing in the contract links the two calls, so the caller must keep
        /// this response's data for the verify request.
        /// </summary>
        [Post("/account/create")]
        Task<CreateTorrariaAccountResponseDto> CreateTorrariaAccount([AliasAs("functionKey")] string createTorrariaAccountFunctionKey, [Body] CreateTorrariaAccountRequestDto createTorrariaAccountRequestDto);

        /// <summary>
        /// Call only after CreateTorrariaAccount, with the verification data from that step.
        /// </summary>
        [Post("/account/create/verify")]
        Task<VerifyCreateTorrariaAccountResponseDto> VerifyCreateTorrariaAccount([AliasAs("functionKey")] string verifyCreateTorrariaAccountFunctionKey, [Body] VerifyCreateTorrariaAccountRequestDto verifyCreateTorrariaAccountRequestDto);

        /// <summary>
        /// This parameter name starts with an uppercase letter, unlike its siblings, but only the
        /// AliasAs value reaches the wire, so the query name is still functionKey.
        /// </summary>
        [Post("/account/delete")]
        Task<DeleteTorrariaAccountResponseDto> DeleteTorrariaAccount([AliasAs("functionKey")] string DeleteTorrariaAccountFunctionKey, [Body] DeleteTorrariaAccountRequestDto deleteTorrariaAccountRequestDto);

        /// <summary>
        /// Completes a deletion started by DeleteTorrariaAccount.
        /// </summary>
        [Post("/account/delete/verify")]
        Task<VerifyDeleteTorrariaAccountResponseDto> VerifyDeleteTorrariaAccount([AliasAs("functionKey")] string verifyDeleteTorrariaAccountFunctionKey, [Body] VerifyDeleteTorrariaAccountRequestDto verifyDeleteTorrariaAccountRequestDto);

        [Post("/account/update")]
        Task<UpdateTorrariaAccountResponseDto> UpdateTorrariaAccount([AliasAs("functionKey")] string updateTorrariaAccountFunctionKey, [Body] UpdateTorrariaAccountRequestDto updateTorrariaAccountRequestDto);

        /// <summary>
        /// Completes an update started by UpdateTorrariaAccount.
        /// </summary>
        [Post("/account/update/verify")]
        Task<VerifyUpdateTorrariaAccountResponseDto> VerifyUpdateTorrariaAccount([AliasAs("functionKey")] string verifyUpdateTorrariaAccountFunctionKey, [Body] VerifyUpdateTorrariaAccountRequestDto verifyUpdateTorrariaAccountRequestDto);

        [Post("/account/login")]
        Task<LoginTorrariaAccountResponseDto> LoginTorrariaAccount([AliasAs("functionKey")] string loginTorrariaAccountFunctionKey, [Body] LoginTorrariaAccountRequestDto loginTorrariaAccountRequestDto);

        /// <summary>
        /// Completes a login started by LoginTorrariaAccount.
        /// </summary>
        [Post("/account/login/verify")]
        Task<VerifyLoginTorrariaAccountResponseDto> VerifyLoginTorrariaAccount([AliasAs("functionKey")] string verifyLoginTorrariaAccountFunctionKey, [Body] VerifyLoginTorrariaAccountRequestDto loginTorrariaAccountRequestDto);

        /// <summary>
        /// A POST with no body: only the function key is sent, and the account comes back as a DTO.
        /// </summary>
        [Post("/account")]
        Task<AccountResponseDto> GetTorrariaAccount([AliasAs("functionKey")] string getMyTorrariaAccountFunctionKey);

        /// <summary>
        /// Wrapped in ApiResponse&lt;object&gt;, so a failed status comes back on the response
        /// instead of as an exception, and callers can read it as a liveness check.
        /// </summary>
        [Post("/account/alive")]
        Task<ApiResponse<object>> AccountAlive([AliasAs("functionKey")] string accountAliveFunctionKey);
    }
}
