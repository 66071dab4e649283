/*
 * Declares account calls laid out in pairs: create, update, delete and login each have a Verify
 * counterpart with its own request and response types. The contract also fetches the account and
 * has an AccountAlive check that returns bool.
 */
using Torraria.Domain.Models.AccountUpdate;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface ITorrariaAccountClient
    {
        Task<CreateTorrariaAccountResponse> CreateTorrariaAccount(CreateTorrariaAccountRequest createTorrariaAccountRequest);

        /// <summary>
        /// Each Verify method takes a request type separate from its starting call, so the two
        /// halves of a pair share no parameter type.
        /// </summary>
        Task<VerifyCreateTorrariaAccountResponse> VerifyCreateTorrariaAccount(VerifyCreateTorrariaAccountRequest verifyCreateTorrariaAccountRequest);

        Task<UpdateTorrariaAccountResponse> UpdateTorrariaAccount(UpdateTorrariaAccountRequest updateTorrariaAccountRequest);

        Task<VerifyUpdateTorrariaAccountResponse> VerifyUpdateTorrariaAccount(VerifyUpdateTorrariaAccountRequest verifyUpdateTorrariaAccountRequest);

        Task<DeleteTorrariaAccountResponse> DeleteTorrariaAccount(DeleteTorrariaAccountRequest deleteTorrariaAccountRequest);

        Task<VerifyDeleteTorrariaAccountResponse> VerifyDeleteTorrariaAccount(VerifyDeleteTorrariaAccountRequest verifyDeleteTorrariaAccountRequest);

        Task<LoginTorrariaAccountResponse> LoginTorrariaAccount(LoginTorrariaAccountRequest loginTorrariaAccountRequest);

        Task<VerifyLoginTorrariaAccountResponse> VerifyLoginTorrariaAccount(VerifyLoginTorrariaAccountRequest verifyLoginTorrariaAccountRequest);

        /// <summary>
        /// failSilently has no default here, unlike the refresh and failSilently flags of the
        /// service-layer GetTorrariaAccount.
        /// </summary>
        Task<GetTorrariaAccountResponse> GetAccount(bool failSilently);

        Task<bool> AccountAlive();
    }
}
