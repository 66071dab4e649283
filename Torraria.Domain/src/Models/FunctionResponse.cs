namespace Torraria.Domain.Models
{
    /// <summary>
    /// Shared result shape that the sticker responses inherit, so they all report success and
    /// errors the same way.
    /// </summary>
    public class FunctionResponse
    {
        //! Indication if the request was a success
        public bool Success { get; set; }

        //! Details of the error return
        public string? Errors { get; set; }

        //! User alert message to show on error
        public string? UserAlertMessage { get; set; }
    }
}
