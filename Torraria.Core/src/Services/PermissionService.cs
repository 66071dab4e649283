/*
 * Lets the app ask for notification permission only once: the first call stores a flag in the
 * preferences cache and returns true, and later calls find the flag set and return false.
 */
using System;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Settings;

namespace Torraria.Core.Services
{
    public class PermissionService : IPermissionService
    {
        private readonly IPreferencesCache _preferencesCache;

        public PermissionService(IPreferencesCache preferencesCache)
        {
            // A null cache is rejected at construction, so the method can use the field without
            // checks.
            _preferencesCache = preferencesCache ?? throw new ArgumentNullException(nameof(preferencesCache));
        }

        public bool RequestNotificationsPermission()
        {
            if (!_preferencesCache.GetBool(Config.NotificationsPermissionRequestedCacheKey))
            {
                _preferencesCache.Insert(Config.NotificationsPermissionRequestedCacheKey, true);
                return true;
            }

            return false;
        }
    }
}
