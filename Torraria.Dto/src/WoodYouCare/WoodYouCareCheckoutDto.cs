/*
 * Has no JsonProperty attributes, so Json.NET would use the C# property names as keys.
 */
namespace Torraria.Dto.WoodYouCare
{
	public class WoodYouCareCheckoutDto
	{
		public string ImageUrl { get; set; }
		public string WoodYouCareLink { get; set; }
		public int TreesPlanted { get; set; }
		public string CO2PerYear { get; set; }
	}
}
