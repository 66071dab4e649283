// Stand-in for Xamarin.Essentials (the served 1.8.1 throws on net10.0): network state read from this machine's
// network interfaces. An interface that is up (not loopback) with a gateway counts as Internet, one without a gateway
// as Local, none as None. The environment variable TORRARIA_NETWORK_ACCESS (None, Local, ConstrainedInternet,
// Internet) overrides the answer, e.g. to run offline against a local backend or to try the app's offline paths.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public enum ConnectionProfile
    {
        Unknown,
        Bluetooth,
        Cellular,
        Ethernet,
        WiFi
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess
        {
            get
            {
                if (Enum.TryParse<NetworkAccess>(Environment.GetEnvironmentVariable("TORRARIA_NETWORK_ACCESS"), true, out var forced))
                    return forced;
                var up = UpInterfaces().ToList();
                if (up.Count == 0) return NetworkAccess.None;
                return up.Any(n => n.GetIPProperties().GatewayAddresses.Count > 0) ? NetworkAccess.Internet : NetworkAccess.Local;
            }
        }

        public static IEnumerable<ConnectionProfile> ConnectionProfiles
            => UpInterfaces().Select(n => n.NetworkInterfaceType switch
            {
                NetworkInterfaceType.Wireless80211 => ConnectionProfile.WiFi,
                NetworkInterfaceType.Ethernet or NetworkInterfaceType.GigabitEthernet or NetworkInterfaceType.FastEthernetT
                    or NetworkInterfaceType.FastEthernetFx or NetworkInterfaceType.Ethernet3Megabit => ConnectionProfile.Ethernet,
                NetworkInterfaceType.Wman or NetworkInterfaceType.Wwanpp or NetworkInterfaceType.Wwanpp2 => ConnectionProfile.Cellular,
                _ => ConnectionProfile.Unknown
            }).Distinct().ToList();

        private static IEnumerable<NetworkInterface> UpInterfaces()
        {
            try
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback).ToList();
            }
            catch (NetworkInformationException)
            {
                return Enumerable.Empty<NetworkInterface>();
            }
        }
    }
}
