/*
 * Declares the Refit contract for account endpoints, and Refit turns each method into an HTTP
 * request against the client's base address. Every method takes a key string that is sent as the
 * code query parameter. The POST methods serialize their DTO as the request body. Create, delete,
 * update and login each come as a pair: a first call, then a Verify call that completes it.
 * Callers therefore make the first call before its Verify counterpart.
 */
using System.Threading.Tasks;
using Torraria.Settings;
using Polly;
using Refit;
using Torraria.Dto.AccountUpdate;
using Torraria.Dto.Account;

namespace Torraria.Services.APIs.AccountApi
{
    /// <summary>
    /// The methods here return a DTO directly, so Refit deserializes the body and throws on a
    /// non-success status. AccountAlive is the one exception: it returns ApiResponse, so its status
    /// is read from the result instead.
    /// </summary>
    public interface IAccountApi
    {
        /// <summary>
        /// First half of account creation, which VerifyCreateTorrariaAccount completes. The request
        /// DTO goes in the body and the key goes in the query string.
        /// </summary>
        [Post("/CreateTorrariaAccount")]
        Task<CreateTorrariaAccountResponseDto> CreateTorrariaAccount([AliasAs("code")] string createTorrariaAccountFunctionKey,
                                                                 [Body] CreateTorrariaAccountRequestDto createTorrariaAccountRequestDto);

        /// <summary>
        /// This is the second step of account creation and takes the data that
        /// CreateTorrariaAccount started.
        /// </summary>
        [Post("/VerifyCreateTorrariaAccount")]
        Task<VerifyCreateTorrariaAccountResponseDto> VerifyCreateTorrariaAccount([AliasAs("code")] string verifyCreateTorrariaAccountFunctionKey,
                                                                              [Body] VerifyCreateTorrariaAccountRequestDto verifyCreateTorrariaAccountRequestDto);

        /// <summary>
        /// Deletion is not final here; it needs VerifyDeleteTorrariaAccount to complete.
        /// </summary>
        [Post("/DeleteTorrariaAccount")]
        Task<DeleteTorrariaAccountResponseDto> DeleteTorrariaAccount([AliasAs("code")] string DeleteTorrariaAccountFunctionKey,
                                                                 [Body] DeleteTorrariaAccountRequestDto deleteTorrariaAccountRequestDto);

        /// <summary>
        /// This confirms a deletion started by DeleteTorrariaAccount.
        /// </summary>
        [Post("/VerifyDeleteTorrariaAccount")]
        Task<VerifyDeleteTorrariaAccountResponseDto> VerifyDeleteTorrariaAccount([AliasAs("code")] string verifyDeleteTorrariaAccountFunctionKey,
                                                                              [Body] VerifyDeleteTorrariaAccountRequestDto verifyDeleteTorrariaAccountRequestDto);

        /// <summary>
        /// Asks for an account change that does not take effect until VerifyUpdateTorrariaAccount
        /// confirms it.
        /// </summary>
        [Post("/UpdateTorrariaAccount")]
        Task<UpdateTorrariaAccountResponseDto> UpdateTorrariaAccount([AliasAs("code")] string updateTorrariaAccountFunctionKey,
                                                                 [Body] UpdateTorrariaAccountRequestDto updateTorrariaAccountRequestDto);

        /// <summary>
        /// This confirms an update requested by UpdateTorrariaAccount.
        /// </summary>
        [Post("/VerifyUpdateTorrariaAccount")]
        Task<VerifyUpdateTorrariaAccountResponseDto> VerifyUpdateTorrariaAccount([AliasAs("code")] string verifyUpdateTorrariaAccountFunctionKey,
                                                                              [Body] VerifyUpdateTorrariaAccountRequestDto verifyUpdateTorrariaAccountRequestDto);

        /// <summary>
        /// First step of login, which is confirmed only after VerifyLoginTorrariaAccount is sent
        /// with its own request DTO.
        /// </summary>
        [Post("/LoginTorrariaAccount")]
        Task<LoginTorrariaAccountResponseDto> LoginTorrariaAccount([AliasAs("code")] string loginTorrariaAccountFunctionKey,
                                                               [Body] LoginTorrariaAccountRequestDto loginTorrariaAccountRequestDto);

        /// <summary>
        /// This confirms a login started by LoginTorrariaAccount.
        /// </summary>
        [Post("/VerifyLoginTorrariaAccount")]
        Task<VerifyLoginTorrariaAccountResponseDto> VerifyLoginTorrariaAccount([AliasAs("code")] string verifyLoginTorrariaAccountFunctionKey,
                                                                            [Body] VerifyLoginTorrariaAccountRequestDto loginTorrariaAccountRequestDto);

        /// <summary>
        /// Sends only the key, so nothing in this call's parameters names the account. Note that
        /// the method name differs from the GetMyTorrariaAccount route it calls.
        /// </summary>
        [Get("/GetMyTorrariaAccount")]
        Task<AccountResponseDto> GetTorrariaAccount([AliasAs("code")] string getMyTorrariaAccountFunctionKey);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt;, so a non-success status comes back on the result
        /// instead of as an exception, and the body is not mapped to a type.
        /// </summary>
        [Post("/AccountAlive")]
        Task<ApiResponse<object>> AccountAlive([AliasAs("code")] string accountAliveFunctionKey);
    }
}
