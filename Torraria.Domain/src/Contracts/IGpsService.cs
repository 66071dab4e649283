/*
 * Starts and stops location updates, and raises events naming a provider when it is enabled or
 * disabled.
 */
using System;

namespace Torraria.Domain.Contracts
{
    public interface IGpsService
    {
        bool IsListening { get; }

        event Action<string> OnProviderIsEnabled;
        bool StartUpdateRequests();

        event Action<string> OnProviderIsDisabled;
        bool StopUpdateRequests();

    }
}
