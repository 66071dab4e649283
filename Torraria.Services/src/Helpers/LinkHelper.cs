/*
 * Classifies links by case-sensitive substring, prefix or regex tests against fixed hosts and
 * Config prefixes, and cuts the plate out of car report links.
 */
using Torraria.Settings;
using System.Text.RegularExpressions;

namespace Torraria.Services.Helpers
{
    public static class LinkHelper
    {
        public static string GetCarReportLinkLicensePlateNumber(string link)
        {
            // Assumes the plate is the first six characters after the web or app link prefix; a shorter remainder
            // throws ArgumentOutOfRangeException.
            return link.Replace("https://torraria.example/kenteken/", string.Empty).Replace(Config.TorrariaCarReportDeepLinkPrefix, string.Empty).Substring(0, 6);
        }

        /// <summary>
        /// Matches the host text anywhere in the link, including its path or query.
        /// </summary>
        public static bool IsSocialLink(string link)
        {
            return link.Contains("facebook.com") || link.Contains("twitter.com") || link.Contains("whatsapp.com");
        }

        public static bool IsTelephoneLink(string link)
        {
            return link.Contains("tel:");
        }

        public static bool IsAutoScout24Link(string link)
        {
            return link.Contains("autoscout24.nl");
        }

        public static bool IsTorrariaWebCarReportUrl(string link)
        {
            // The pattern is unanchored, so the prefix may appear anywhere in the link.
            var regex = new Regex("https://torraria.example/kenteken");
            return regex.IsMatch(link);
        }

        public static bool IsPaymentDeepLink(string link)
        {
            // Requires both the app scheme prefix and an order_id query parameter.
            return link.StartsWith("torraria://www.torraria.example/") && link.Contains("?order_id=");
        }

        public static bool IsTorrariaCarReportLink(string link)
        {
            return link.StartsWith(Config.TorrariaCarReportLinkPrefix);
        }

        public static bool IsTorrariaCarReportDeeplink(string link)
        {
            return link.StartsWith(Config.TorrariaCarReportDeepLinkPrefix);
        }

        public static bool IsAutomarktAdvertisementLink(string link)
        {
            // Config.AutomarktUrl is inserted unescaped, and the doubled braces yield {6}. The
            // anchored path needs two alphanumeric segments, then a six-character alphanumeric
            // segment, then a numeric one, e.g. AutomarktUrl followed by /a1/b2/AB12CD/42.
            var regex = new Regex($"^{Config.AutomarktUrl}/[a-zA-Z0-9]+/[a-zA-Z0-9]+/[a-zA-Z0-9]{{6}}/[0-9]+$");
            return regex.IsMatch(link);
        }

        public static bool IsEnvironmentStickerLink(string link)
        {
            return link.StartsWith(Config.TorrariaEnvironmentStickerDeepLinkPrefix);
        }
    }
}
