namespace Torraria.Services.Services.Contracts
{
    /// <summary>
    /// Hooks called around cache writes.
    /// </summary>
    public interface ICacheListenerService
    {
        void CacheUpdated(string key, object data);

        /// <summary>
        /// Called before the write, with both the new and the current value.
        /// </summary>
        void CacheWillUpdate(string key, object newData, object currentData);
    }
}
