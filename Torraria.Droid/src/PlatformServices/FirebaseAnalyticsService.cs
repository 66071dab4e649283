/*
 * Writes every analytics call to the Android debug log under the "Analytics" tag, with any
 * parameter dictionary appended after the message as a braced list of key=value pairs. SetUserId
 * is the only member with state: it reads the user id from the secure cache and, if none is stored
 * yet, creates a GUID and stores it under the same key, so later calls reuse that id. The other
 * members only format and log, and they never throw on a null parameter dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Util;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Settings;

namespace Torraria.Droid.PlatformServices
{
    /// <summary>
    /// Analytics without Firebase: every event, property and error is written to the Android log.
    /// </summary>
    public class FirebaseAnalyticsService : IAnalyticsService
    {
        private const string Tag = "Analytics";
        private readonly ISecureCache _secureCache;

        public FirebaseAnalyticsService(ISecureCache secureCache)
        {
            _secureCache = secureCache;
        }

        /// <summary>
        /// The user id is made once and kept under the Crashlytics user id key, where feedback
        /// reads it.
        /// </summary>
        public async Task SetUserId()
        {
            var userId = await _secureCache.Get(Config.CrashlyticsUserIdCacheKey);
            // Null and empty both count as no id, so an empty value stored under the key is
            // replaced by a new GUID.
            if (string.IsNullOrEmpty(userId))
            {
                userId = Guid.NewGuid().ToString();
                await _secureCache.Insert(Config.CrashlyticsUserIdCacheKey, userId);
            }

            Log.Debug(Tag, "user id: " + userId);
        }

        public void SetUserProperty(UserProperty userProperty)
        {
            Log.Debug(Tag, $"user property: {userProperty.Name}={userProperty.Value}");
        }

        public void TrackError(string error)
        {
            Log.Debug(Tag, "error: " + error);
        }

        public void TrackException(Exception exception, Dictionary<string, string> parameters = null)
        {
            Log.Debug(Tag, "exception: " + exception + Format(parameters));
        }

        public void TrackEvent(string name, Dictionary<string, string> parameters)
        {
            Log.Debug(Tag, "event: " + name + Format(parameters));
        }

        /// <summary>
        /// The ecommerce event is cast and sent through the TrackingEvent overload, so it is logged
        /// with its TrackingId and Parameters like any other event.
        /// </summary>
        public void TrackEvent(EcommerceEvent ecommerceEvent) => TrackEvent((TrackingEvent)ecommerceEvent);

        public void TrackEvent(TrackingEvent trackingEvent)
        {
            Log.Debug(Tag, "event: " + trackingEvent.TrackingId + Format(trackingEvent.Parameters));
        }

        /// <summary>
        /// Generic over the value type so that dictionaries of any value type can be formatted. For
        /// example, parameters a=1 and b=2 give " {a=1, b=2}", where the leading space separates
        /// the list from the message. Null gives an empty string, so nothing is appended, and an
        /// empty dictionary gives " {}".
        /// </summary>
        private static string Format<T>(Dictionary<string, T> parameters)
        {
            return parameters == null ? string.Empty : " {" + string.Join(", ", parameters.Select(p => $"{p.Key}={p.Value}")) + "}";
        }
    }
}
