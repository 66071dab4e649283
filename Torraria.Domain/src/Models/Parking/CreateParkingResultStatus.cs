namespace Torraria.Domain.Models.Parking
{
	/// <summary>
	/// Result of a request to start a parking session.
	/// </summary>
	public enum CreateParkingResultStatus
	{
        /// <summary>
        /// The user needs to fill in their payment method before starting the parking.
        /// </summary>
        NoMandate,

        /// <summary>
        /// The vehicle is currently parked at this location.
        /// </summary>
        IsCurrentlyParked,

        /// <summary>
        /// Parking has started successfully.
        /// </summary>
        Started,

        /// <summary>
        /// The creation of a parking session has failed.
        /// </summary>
        Failed,

        /// <summary>
        /// The user does not have an account, or is not logged-in.
        /// </summary>
        NoAccount,

        /// <summary>
        /// The user does not yet have a vehicle.
        /// </summary>
        NoVehicle,
        Error = Failed,
        Success = Started,
        NoUluAccount = NoAccount,
        NoPaymentMandate = NoMandate,
        AlreadyParked = IsCurrentlyParked,
        Successfull = Started,
        Mandate = NoMandate,
        AlreadyParking = IsCurrentlyParked,
        UnknownError = Failed,
        ParkingVehicleIsParked = IsCurrentlyParked,
        ParkingNoCarSelected = NoVehicle,
        ParkingNotLoggedIn = NoAccount,
        ParkingNoMandate = NoMandate
    }
}
