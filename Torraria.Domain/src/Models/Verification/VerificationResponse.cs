namespace Torraria.Domain.Models.Verification
{
    /// <summary>
    /// Result of checking a verification code; Errors holds the message when IsSuccess is false.
    /// </summary>
    public class VerificationResponse
    {
        //! Error message
        public string? Errors { get; set; }

        //! Is successfully authenticated
        public bool IsSuccess { get; set; }
    }
}
