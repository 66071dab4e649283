/*
 * Maps the JSON key bundle_popular_ribbon_positions to a list of positions when the config is read
 * with Newtonsoft.Json.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
	public class BundlePopularRibbonPositionConfig
	{
		[JsonProperty("bundle_popular_ribbon_positions")]
		public List<BundlePopularRibbonPosition> BundlePopularRibbonPositions { get; set; }
	}
}
