/*
 * Abstracts analytics: user identity and properties, errors and exceptions, and events given
 * either as a name with string parameters or as typed event objects.
 */
using System;
using System.Collections.Generic;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.UserProperties;
using System.Threading.Tasks;

namespace Torraria.Domain.Contracts
{
    public interface IAnalyticsService
    {
        Task SetUserId();

        void SetUserProperty(UserProperty userProperty);
        void TrackError(string error);
        /// <summary>
        /// Parameters default to null, so callers may pass only the exception.
        /// </summary>
        void TrackException(Exception exception, Dictionary<string, string> parameters = null);
        void TrackEvent(string name, Dictionary<string, string> parameters);
        void TrackEvent(EcommerceEvent ecommerceEvent);
        void TrackEvent(TrackingEvent trackingEvent);
    }
}
