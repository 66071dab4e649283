/*
 * Shared account-operation result holding an error string and a success flag.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
    public class BaseTorrariaAccountResponse
    {
        public string Errors { get; set; }

        public bool IsSuccess { get; set; }
    }
}
