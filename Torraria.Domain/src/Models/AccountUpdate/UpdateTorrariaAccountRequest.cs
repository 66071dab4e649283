/*
 * Input for changing account details: email, first and last names, a language string and the
 * newsletter opt-in.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
    public class UpdateTorrariaAccountRequest
    {
        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Language { get; set; }

        public bool Newsletter { get; set; }
    }
}
