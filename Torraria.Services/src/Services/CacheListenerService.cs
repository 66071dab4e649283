/*
 * Re-publishes cache events on the MvvmCross messenger with this service as sender:
 * CacheWillUpdate carries the key with new and current values before a change, and CacheUpdated
 * carries the key and data after it.
 */
using Torraria.Services.Messages;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Services.Services
{
	public class CacheListenerService : Contracts.ICacheListenerService
	{
		private readonly IMvxMessenger _mvxMessenger;

		public CacheListenerService(IMvxMessenger mvxMessenger)
		{
			_mvxMessenger = mvxMessenger;
		}

		public void CacheUpdated(string key, object data)
		{
			_mvxMessenger.Publish(new CacheUpdateMessage(this, key, data));
		}

		public void CacheWillUpdate(string key, object newData, object currentData)
		{
			// Subscribers receive the current value before it is replaced, so they can act on the
			// old one.
			_mvxMessenger.Publish(new CacheWillUpdateMessage(this, key, newData, currentData));
		}
	}
}
