/*
 * Attaches itself to a publisher ad view as both its ad listener and its custom-rendered ad
 * listener, and keeps the car the ad is shown for. The view becomes visible after a successful
 * load and Gone on failure. When a tap on the ad leaves the app, a car report advert click event
 * carrying the ad unit id and that car is tracked, but only if an analytics service resolves from
 * the MvvmCross container.
 */
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Android.Views;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.Models.CarReports;
using MvvmCross;

namespace Torraria.Droid.Views.CarReport
{
    public class TorrariaAdListener : AdListener, IOnCustomRenderedAdLoadedListener
    {
        private PublisherAdView _adView;
        private readonly Car _car;

        public TorrariaAdListener(PublisherAdView adView, Car car)
        {
            _adView = adView;
            _car = car;

            adView.AdListener = this;
            adView.OnCustomRenderedAdLoadedListener = this;
        }

        public override void OnAdFailedToLoad(int errorCode)
        {
            base.OnAdFailedToLoad(errorCode);
            _adView.Visibility = ViewStates.Gone;
        }

        public override void OnAdLoaded()
        {
            base.OnAdLoaded();
            _adView.Visibility = ViewStates.Visible;
        }

        public void OnCustomRenderedAdLoaded(ICustomRenderedAd ad)
        {

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Here the view reference is cleared after base disposal. The click handler reads it
            // through ?., so a later click event carries a null ad unit id.
            _adView = null;
        }

        public override void OnAdLeftApplication()
        {
            base.OnAdLeftApplication();
            
            if (Mvx.IoCProvider.TryResolve(out IAnalyticsService analyticsService))
            {
                analyticsService.TrackEvent(new CarReportAdvertClickEvent(_adView?.AdUnitId, _car));
            }
        }
    }
}
