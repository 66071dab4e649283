/*
 * Adds no fields, so a cancel reply carries only what ParkingResponseDto and its base define.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
	public class CancelPaymentAccountResponseDto : ParkingResponseDto
    {
    }
}
