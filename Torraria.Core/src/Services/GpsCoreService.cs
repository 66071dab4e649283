/*
 * Turns a location provider's enabled and disabled callbacks into GpsUpdateMessage publications on
 * the MvvmCross messenger. Subscribers can then track the provider's state without a reference to
 * the platform listener. The flag is true for enabled and false for disabled.
 */
using Torraria.Domain.Contracts;
using Torraria.Services.Messages;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Core.Services
{
    internal class GpsCoreService : IGpsCoreService
    {
        private readonly IMvxMessenger _mvxMessenger;

        public GpsCoreService(IMvxMessenger mvxMessenger)
        {
            _mvxMessenger = mvxMessenger;
        }

        public void OnProviderEnabled(string provider)
        {
            _mvxMessenger.Publish(new GpsUpdateMessage(this, provider, true));
        }

        public void OnProviderDisabled(string provider)
        {
            _mvxMessenger.Publish(new GpsUpdateMessage(this, provider, false));
        }
    }
}
