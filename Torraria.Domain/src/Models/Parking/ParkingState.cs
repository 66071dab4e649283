/*
 * Parking states; Idle and Active are aliases with the same values as NotParked and Parked.
 */
namespace Torraria.Domain.Models.Parking
{
	public enum ParkingState
	{
		Available,
		Unavailable,
		Parking,
		Parked,
		NotParked,
		Stopped,
		Idle = NotParked,
		Active = Parked
	}
}
