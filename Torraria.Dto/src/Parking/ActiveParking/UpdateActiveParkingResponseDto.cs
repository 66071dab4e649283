namespace Torraria.Dto.Parking.ActiveParking
{
    /// <summary>
    /// Used for API responses to update the active parking information
    /// </summary>
    public class UpdateActiveParkingResponseDto : ParkingResponseDto
    {
    }
}
