/*
 * Declares the domain-level account service, which is also an IUserDataCommandListener and takes
 * plain strings where the client takes request objects. Create, update, delete and login each pair
 * with a Verify call that takes only a verification code. The contract also covers fetching the
 * account, login state, logout and an alive check.
 */
using Torraria.Domain.Models.AccountUpdate;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface ITorrariaAccountService : IUserDataCommandListener
    {
        /// <summary>
        /// Only email is required; the names default to null and newsLetter to false, while
        /// UpdateTorrariaAccount requires all four.
        /// </summary>
        Task<CreateTorrariaAccountResponse> CreateTorrariaAccount(string email, string firstName = null, string lastName = null, bool newsLetter = false);

        Task<VerifyCreateTorrariaAccountResponse> VerifyCreateTorrariaAccount(string verificationCode);

        Task<UpdateTorrariaAccountResponse> UpdateTorrariaAccount(string email, string firstName, string lastName, bool newsletter);

        Task<VerifyUpdateTorrariaAccountResponse> VerifyUpdateTorrariaAccount(string verificationCode);

        Task<DeleteTorrariaAccountResponse> DeleteTorrariaAccount();

        Task<VerifyDeleteTorrariaAccountResponse> VerifyDeleteTorrariaAccount(string verificationCode);

        Task<LoginTorrariaAccountResponse> LoginTorrariaAccount(string email);

        Task<VerifyLoginTorrariaAccountResponse> VerifyLoginTorrariaAccount(string verificationCode);

        Task<GetTorrariaAccountResponse> GetTorrariaAccount(bool refresh = false, bool failSilently = false);

        Task<bool> IsLoggedIn();

        Task<bool> LogOut();

        Task AccountAlive();
    }
}
