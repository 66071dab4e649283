namespace Torraria.Domain.Models.Account
{
    /// <summary>
    /// Represents an Account.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// Gets or sets username of an Account.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets password of an Account.
        /// </summary>
        public string Password { get; set; }
    }
}
