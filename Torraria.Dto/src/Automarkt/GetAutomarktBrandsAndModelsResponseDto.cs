/*
 * Returns each brand as a dictionary key mapped to its list of model names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public class GetAutomarktBrandsAndModelsResponseDto : FunctionResponseDto
    {
        [JsonProperty("brands_and_models")]
        public Dictionary<string, List<string>> BrandsAndModels { get; set; }
    }
}
