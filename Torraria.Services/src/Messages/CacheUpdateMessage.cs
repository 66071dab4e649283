/*
 * Messenger message published with a cache key and the new value for that key; both are fixed when
 * the message is constructed.
 */
using MvvmCross.Plugin.Messenger;

namespace Torraria.Services.Messages
{
    public class CacheUpdateMessage : MvxMessage
    {
        public string CacheKey { get; }

        public object NewValue { get; }

        public CacheUpdateMessage(object sender
            , string cacheKey
            , object newValue) : base(sender)
        {
            CacheKey = cacheKey;
            NewValue = newValue;
        }
    }
}
