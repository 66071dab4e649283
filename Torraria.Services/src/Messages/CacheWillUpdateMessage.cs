/*
 * Messenger message carrying a cache key together with both its current value and its incoming
 * value, so subscribers can compare the two; all three are read-only.
 */
using MvvmCross.Plugin.Messenger;

namespace Torraria.Services.Messages
{
    public class CacheWillUpdateMessage : MvxMessage
    {
        public string CacheKey { get; }

        public object NewValue { get; }

        public object CurrentValue { get; }

        public CacheWillUpdateMessage(object sender, string cacheKey, object newValue, object currentValue) 
            : base(sender)
        {
            CacheKey = cacheKey;
            NewValue = newValue;
            CurrentValue = currentValue;
        }
    }
}
