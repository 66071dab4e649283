using System;
using System.Collections.Generic;
using Android.Locations;
using Torraria.Domain.Contracts;
using MvvmCross.Base;

#pragma warning disable 1591

namespace Torraria.Droid.PlatformServices
{
    /// <summary>
    /// Reports the passive provider being switched on or off through a single listener; only one
    /// registration is active at a time.
    /// </summary>
    public class GpsService : IGpsService
    {
        private readonly IMvxMainThreadAsyncDispatcher _mvxMainThreadAsyncDispatcher;
        private readonly IGpsCoreService _gpsCoreService;

        /// <summary>
        /// A non-null listener means "listening", and StopUpdateRequests always clears it.
        /// </summary>
        private LocationListener _listener;

        private readonly LocationManager _locationManager;

        #region Properties

        /// <summary>
        /// Gets a value indicating whether this instance is listening.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is listening; otherwise, <c>false</c>.
        /// </value>
        public bool IsListening => _listener != null;

        /// <summary>
        /// Gets the providers.
        /// </summary>
        /// <value>
        /// The providers.
        /// </value>
        private IList<string> _providers => _locationManager.GetProviders(false);

        /// <summary>
        /// Gets a value indicating whether this instance has location manager.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has location manager; otherwise, <c>false</c>.
        /// </value>
        private bool _hasLocationManager => _locationManager != null;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="GpsService" /> class.
        /// </summary>
        public GpsService(IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher, IGpsCoreService gpsCoreService)
        {
            _mvxMainThreadAsyncDispatcher = mvxMainThreadAsyncDispatcher;
            _gpsCoreService = gpsCoreService;
            // Resolved once from the activity current at construction; if the cast fails the field
            // stays null and both start and stop return false.
            _locationManager = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.GetSystemService("location") as LocationManager;
        }

        /// <summary>
        /// Occurs when [on provider is enabled].
        /// </summary>
        public event Action<string> OnProviderIsEnabled;
        /// <summary>
        /// Occurs when [on provider is disabled].
        /// </summary>
        public event Action<string> OnProviderIsDisabled;

        /// <summary>
        /// Starts the update requests.
        /// </summary>
        /// <returns></returns>
        public bool StartUpdateRequests()
        {
            if (!_hasLocationManager)
            {
                return false;
            }

            // A second start is refused so the first listener is never orphaned.
            if (IsListening)
            {
                return false;
            }

            try
            {
                // The provider list is queried twice here, and an empty list ends the start before
                // a listener is created.
                if (_providers == null || _providers.Count == 0)
                {
                    return false;
                }

                // The listener is assigned before the dispatch, so IsListening is true and a stop
                // can run even before registration happens.
                _listener = new LocationListener(_gpsCoreService);
                // Registration runs on the main thread. Exceptions thrown there are swallowed, so
                // a true return does not prove the updates were registered.
                _mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(() =>
                {
                    try
                    {
                        // Passive provider with a minimum of 2000 ms and 500 m between updates.
                        _locationManager.RequestLocationUpdates("passive", 2000, 500, _listener);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }, true);
            }
            catch (Java.Lang.IllegalArgumentException)
            {
                return false;
            }
            catch (Java.Lang.RuntimeException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stops the update requests.
        /// </summary>
        /// <returns></returns>
        public bool StopUpdateRequests()
        {
            if (!_hasLocationManager)
            {
                return false;
            }

            if (!IsListening)
            {
                return false;
            }

            try
            {
                // Whatever the outcome, the finally block clears the listener so a later start can
                // register again. Only IllegalArgumentException is caught; others still propagate.
                _locationManager.RemoveUpdates(_listener);
            }
            catch (Java.Lang.IllegalArgumentException)
            {
                return false;
            }
            finally
            {
                _listener = null;
            }

            return true;
        }
    }
}
