/*
 * Wraps the Xamarin.Essentials connectivity state and turns it into user feedback through the
 * dialog service: a short toast when offline, and alerts for a given message or a generic failure.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Xamarin.Essentials;

namespace Torraria.Core.Services
{
    public class ConnectivityService : IConnectivityService
    {
        private readonly IUserDialogService _userDialogService;

        public ConnectivityService(IUserDialogService userDialogService)
        {
            _userDialogService = userDialogService ?? throw new ArgumentNullException(nameof(userDialogService));
        }

        /// <summary>
        /// Only full internet access counts; Local, ConstrainedInternet, None and Unknown all read
        /// as disconnected.
        /// </summary>
        public bool IsConnected => Connectivity.NetworkAccess == NetworkAccess.Internet;
        public NetworkAccess NetworkAccess => Connectivity.NetworkAccess;
        public IEnumerable<ConnectionProfile> Profiles => Connectivity.ConnectionProfiles;

        /// <summary>
        /// Returns true when it showed the two-second offline toast, so true means offline and
        /// false means connected.
        /// </summary>
        public async Task<bool> AlertIfNoInternet()
        {
            if (IsConnected) return false;

            _userDialogService.Toast(AppResources.NoInternetConnection, TimeSpan.FromSeconds(2));
            return true;
        }

        public void AlertUserMessage(string message) => _userDialogService.Alert(message);

        public void AlertSomethingWentWrong() => _userDialogService.Alert(AppResources.SomethingWentWrongPleaseRetry);
    }
}
