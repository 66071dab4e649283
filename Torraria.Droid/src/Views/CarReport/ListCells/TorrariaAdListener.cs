/*
 * Attaches itself to a publisher ad view as both its ad listener and its custom-rendered ad
 * listener. The ad view shows once an ad loads and collapses to Gone when loading fails. When a
 * tap on the ad leaves the app, a car report advert click event is sent with the ad unit id and no
 * car, but only if an analytics service resolves from the MvvmCross container.
 */
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Android.Views;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Custom;
using MvvmCross;

namespace Torraria.Droid.Views.CarReport.ListCells
{
    public class TorrariaAdListener : AdListener, IOnCustomRenderedAdLoadedListener
    {
        private PublisherAdView _adView;

        public TorrariaAdListener(PublisherAdView adView)
        {
            _adView = adView;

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
            // The view reference is released before base disposal. The click handler reads it
            // through ?., so a callback after disposal sends a null ad unit id.
            _adView = null;
            base.Dispose(disposing);
        }

        public override void OnAdLeftApplication()
        {
            base.OnAdLeftApplication();

            if (Mvx.IoCProvider.TryResolve(out IAnalyticsService analyticsService))
            {
                // The car argument is null here because this listener holds no car.
                analyticsService.TrackEvent(new CarReportAdvertClickEvent(_adView?.AdUnitId, null));
            }
        }
    }
}
