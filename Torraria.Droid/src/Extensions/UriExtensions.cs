/*
 * Extension methods that classify or parse an Android.Net.Uri. Each turns the Uri into its string
 * form and passes it to the matching LinkHelper method, so the link rules are kept in that one
 * helper.
 */
using Android.Net;
using Torraria.Services.Helpers;

namespace Torraria.Droid.Extensions
{
    public static class UriExtensions
    {
        public static bool IsTelephoneLink(this Uri uri) => LinkHelper.IsTelephoneLink(uri.ToString());
        public static bool IsTorrariaWebCarReportLink(this Uri uri) => LinkHelper.IsTorrariaWebCarReportUrl(uri.ToString());
        public static bool IsTorrariaCarReportLink(this Uri uri) => LinkHelper.IsTorrariaCarReportLink(uri.ToString());
        public static bool IsSocialLink(this Uri uri) => LinkHelper.IsSocialLink(uri.ToString());
        public static bool IsAutoScout24Link(this Uri uri) => LinkHelper.IsAutoScout24Link(uri.ToString());
        /// <summary>
        /// Returns whatever LinkHelper extracts as the plate number from the link's string form.
        /// </summary>
        public static string GetCarReportLinkLicensePlateNumber(this Uri uri) => LinkHelper.GetCarReportLinkLicensePlateNumber(uri.ToString());
        public static bool IsAutomarktAdvertisementLink(this Uri uri) => LinkHelper.IsAutomarktAdvertisementLink(uri.ToString());
    }
}
