/*
 * Function response mapping each brand name to its list of model names.
 */
using System.Collections.Generic;

namespace Torraria.Domain.Models.Automarkt
{
    public class GetAutomarktBrandsAndModelsResponse : FunctionResponse
    {
        public Dictionary<string, List<string>> BrandsAndModels { get; set; }
    }
}
