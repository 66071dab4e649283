/*
 * Request base type that carries no data and declares only a parameterless constructor.
 */
namespace Torraria.Domain.Models
{
    public class FunctionRequest
    {
        public FunctionRequest() { }
    }
}
