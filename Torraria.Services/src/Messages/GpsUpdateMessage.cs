/*
 * Messenger message that names a location provider and says whether it is enabled; the setters are
 * private, so both values are fixed after construction.
 */
using MvvmCross.Plugin.Messenger;

namespace Torraria.Services.Messages
{
    public class GpsUpdateMessage: MvxMessage
    {
        public string Provider { get; private set; }

        public bool HasProviderEnabled { get; private set; }


        public GpsUpdateMessage(object sender, string provider, bool enabled) : base(sender)
        {
            Provider = provider;
            HasProviderEnabled = enabled;
        }
    }
}
