/*
 * Adds nothing to FunctionRequestDto, so Json.NET serializes it as an empty object.
 */
using Torraria.Dto;

namespace Torraria.Dto.WoodYouCare
{
	public class GetWoodYouCareStatsRequestDto : FunctionRequestDto
	{
	}
}
