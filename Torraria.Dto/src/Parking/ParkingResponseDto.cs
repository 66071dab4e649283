/*
 * Shared base for the parking replies. It adds nothing to FunctionResponseDto but gives them one
 * common type.
 */
namespace Torraria.Dto.Parking
{
    public class ParkingResponseDto : FunctionResponseDto
    {
    }
}
