/*
 * Base class for request objects that carry a function key, which Refit sends under the name code.
 */
using Refit;

namespace Torraria.Services.APIs
{
    public abstract class ApiFunctionRequest
    {
        
        public ApiFunctionRequest(string functionKey)
        {
            FunctionKey = functionKey;
        }

        [AliasAs("code")]
        public string FunctionKey { get; }
    }
}
