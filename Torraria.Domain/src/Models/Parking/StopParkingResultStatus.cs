namespace Torraria.Domain.Models.Parking
{
	/// <summary>
	/// Result of a request to stop a parking session.
	/// </summary>
	public enum StopParkingResultStatus
	{
        /// <summary>
        /// Something failed during the process of stopping a parking session.
        /// </summary>
        Failed,

        /// <summary>
        /// Parking has stopped successfully.
        /// </summary>
        Success,

        /// <summary>
        /// The parking session is already stopped.
        /// </summary>
        AlreadyStopped,

        /// <summary>
        /// The user needs to fill in their payment method before stopping the parking.
        /// </summary>
        NoMandate,

        /// <summary>
        /// The user does not have a parking session running.
        /// </summary>
        NotParked,
        Error = Failed,
        MandateNotVerified = NoMandate,
        NoActiveParkingToStop = NotParked,
        MandatePaymentPending = NoMandate,
        Succeeded = Success,
        NothingToStopFound = NotParked
    }
}
