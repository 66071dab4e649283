using Torraria.Domain.Models.AccountUpdate;
using System;
using System.Threading.Tasks;

namespace Torraria.Domain.Models.Verification
{
    /// <summary>
    /// Bundles the callbacks a verification screen needs, so it can check a code and resend one
    /// without knowing the endpoints.
    /// </summary>
    public class VerificationRequest
    {
        /// <summary>
        /// Both callbacks are stored as given and invoked later by whoever consumes the request.
        /// </summary>
        public VerificationRequest(Func<string, Task<VerificationResponse>> callVerficationEndpoint, Func<Task<BaseTorrariaAccountResponse>> callResendFunction, string email)
        {
            CallVerficationEndpoint = callVerficationEndpoint;
            CallResendFunction = callResendFunction;
            Email = email;
        }

        //! Function to call to process the provided code
        public Func<string, Task<VerificationResponse>> CallVerficationEndpoint { get; }

        //! Function to call to re-send verification code
        public Func<Task<BaseTorrariaAccountResponse>> CallResendFunction { get; }

        //! Email to which the verification code was sent to
        public string Email { get; }
    }
}
