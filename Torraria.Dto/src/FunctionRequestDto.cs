/*
 * Empty base class that request DTOs such as GetVehicleTypeRequestDto derive from, adding their
 * own fields.
 */
namespace Torraria.Dto
{
	public class FunctionRequestDto
	{
	}
}
