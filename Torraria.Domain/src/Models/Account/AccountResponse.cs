namespace Torraria.Domain.Models.Account
{
    /// <summary>
    /// Represents an Account response.
    /// </summary>
    public class AccountResponse
    {
        /// <summary>
        /// Gets or sets an account id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets an account name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets an account firstname.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets an account lastname.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets an account email.
        /// </summary>
        public string Email { get; set; }
    }
}
