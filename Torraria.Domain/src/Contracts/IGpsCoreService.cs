/*
 * Receives callbacks when a named location provider is switched on or off.
 */
namespace Torraria.Domain.Contracts
{
    public interface IGpsCoreService
    {
        void OnProviderEnabled(string provider);
        void OnProviderDisabled(string provider);
    }
}
