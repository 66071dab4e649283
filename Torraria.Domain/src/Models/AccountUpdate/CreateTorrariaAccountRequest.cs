/*
 * Input for creating an account: email, first and last name, and a newsletter opt-in flag.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
    public class CreateTorrariaAccountRequest
    {
        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public bool NewsLetter { get; set; }
    }
}
