using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.Mediation;
using Android.Gms.Ads.Mediation.CustomEvent;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Com.Briritro.Opensdk;
using Com.Briritro.Opensdk.Utils;
using Java.Lang;
using System;
using AdView = Com.Briritro.Opensdk.AdView;
using AdSize = Android.Gms.Ads.AdSize;

namespace Torraria.Droid
{
    /// <summary>
    /// Adapts an BririTro banner to the Google Mobile Ads custom-event banner contract, forwarding
    /// BririTro listener callbacks to the mediation listener.
    /// </summary>
    public class AdMobMediationBanner : Java.Lang.Object, ICustomEventBanner,
        Com.Briritro.Opensdk.IAdListener
    {
        private BannerAdView _bririTroAdView;
        private ICustomEventBannerListener _listener;

        public void RequestBannerAd(Context context, ICustomEventBannerListener listener,
            string serverParameter, AdSize size,
            IMediationAdRequest mediationAdRequest, Bundle customEventExtras)
        {
            Clog.D(Clog.MediationLogTag, "Initializing ANBanner via AdMob SDK");
            _listener = listener;
            // The placement comes from the mediation server parameter; public-service ads are
            // turned off so only paid ads fill the slot.
            _bririTroAdView = new BannerAdView(context)
            {
                PlacementID = serverParameter,
                ShouldServePSAs = false,
                AdListener = this
            };
            _bririTroAdView.SetAdSize(size.Width, size.Height);

            // Gender codes 0 and 1 map to male and female; any other value leaves the BririTro
            // gender unset.
            switch (mediationAdRequest.Gender)
            {
                case 0:
                    _bririTroAdView.Gender = AdView.GENDER.Male;
                    break;
                case 1:
                    _bririTroAdView.Gender = AdView.GENDER.Female;
                    break;
            }

            if (mediationAdRequest.Birthday != null)
            {
                // Birthday time is in Unix milliseconds. Age is the difference in calendar years,
                // so a birthday later in the current year still counts as a full year.
                var dateOfBirth = DateTimeOffset.FromUnixTimeMilliseconds(mediationAdRequest.Birthday.Time).DateTime;
                _bririTroAdView.Age = (DateTime.Today.Year - dateOfBirth.Year).ToString();
            }

            // This sets a process-wide SDK setting, so it applies to every BririTro request, not
            // just this banner.
            SDKSettings.Location = mediationAdRequest.Location;

            Clog.D(Clog.MediationLogTag, "Load ANBanner");
            _bririTroAdView.LoadAd();
        }

        public void AdLoadedAdNativeAdResponse(INativeAdResponse p0)
        {
        }

        public void AdLoadedAdView(AdView p0)
        {
            Clog.D(Clog.MediationLogTag, "ANBanner loaded successfully");

            // The loaded BririTro view is handed to the mediation layer as the banner view to
            // display.
            _listener?.OnAdLoaded(p0);
        }

        public void OnAdClicked(AdView p0, string p1)
        {
            Clog.D(Clog.MediationLogTag, "ANBanner was clicked");
            _listener?.OnAdClicked();
        }

        public void OnAdClickedOpenBrowserHandler(AdView p0)
        {
            Clog.D(Clog.MediationLogTag, "ANBanner was clicked");
            _listener?.OnAdOpened();
        }

        public void OnAdCollapsed(AdView p0)
        {
            Clog.D(Clog.MediationLogTag, "ANBanner collapsed");
            _listener?.OnAdClosed();
        }

        public void OnAdExpanded(AdView p0)
        {
            Clog.D(Clog.MediationLogTag, "ANBanner expanded");
            // Expansion is reported to the mediation listener as a load with the same view.
            _listener?.OnAdLoaded(p0);
        }

        public void OnAdRequestFailed(AdView p0, ResultCode p1)
        {
            Clog.D(Clog.MediationLogTag, "ANBanner failed to load: " + p1?.ToString());
            // The BririTro result code's ordinal is passed on as the mediation error code.
            _listener?.OnAdFailedToLoad(p1.Ordinal());
        }

        public void OnDestroy()
        {
            // The view is destroyed and both references are cleared, so callbacks that arrive
            // later reach no listener.
            _bririTroAdView?.Destroy();
            _bririTroAdView = null;
            _listener?.Dispose();
            _listener = null;
        }

        public void OnPause()
        {
        }

        public void OnResume()
        {
        }
    }
}
