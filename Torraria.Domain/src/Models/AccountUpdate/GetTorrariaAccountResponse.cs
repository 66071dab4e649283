/*
 * Account details returned by a lookup: an identifier, a Name alongside separate first and last
 * names, email, and newsletter flag.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
    public class GetTorrariaAccountResponse
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public bool Newsletter { get; set; }
    }
}
