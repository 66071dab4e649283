/*
 * Update result that also reports whether a verification step must follow.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
    public class UpdateTorrariaAccountResponse : BaseTorrariaAccountResponse
    {
        public bool VerificationRequired { get; set; }
    }
}
