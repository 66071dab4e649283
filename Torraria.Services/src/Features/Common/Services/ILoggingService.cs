/*
 * Declares a single trace logging call taking a message.
 */
namespace Torraria.Services.Features.Common.Services
{
    public interface ILoggingService
    {
        void Trace(string message);
    }
}
