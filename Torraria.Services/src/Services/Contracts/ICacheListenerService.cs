namespace Torraria.Services.Services.Contracts
{
    /// <summary>
    /// Hooks called around cache writes.
    /// </summary>
    public interface ICacheListenerService
    {
        /// <summary>
        /// Null data means the key was removed.
        /// </summary>
        void CacheUpdated(string key, object data = null);

        /// <summary>
        /// Called before the write, with both the new and the current value.
        /// </summary>
        void CacheWillUpdate(string key, object newData, object currentData);
    }
}
