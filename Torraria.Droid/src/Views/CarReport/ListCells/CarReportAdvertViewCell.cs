/*
 * Hosts a single Google Mobile Ads banner inside a relative layout. When given a non-empty ad unit
 * id, it clears itself, adds a fixed-size AdView centred in the layout and queues an ad load on
 * the main thread. Each new id replaces the previous advert rather than adding another, and an
 * empty or missing id leaves the current content untouched.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Ads;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Xamarin.Essentials;

namespace Torraria.Droid.Views.CarReport.ListCells
{
    public class CarReportAdvertViewCell : RelativeLayout
    {
        public CarReportAdvertViewCell(Context context) : base(context)
        {
        }

        public CarReportAdvertViewCell(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CarReportAdvertViewCell(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public CarReportAdvertViewCell(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected CarReportAdvertViewCell(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public void SetAdUnitId(string adUnitId)
        {
            // For example, null or "" returns here, so an advert already shown stays in place.
            if (string.IsNullOrEmpty(adUnitId)) return;
            SetupAdvert(adUnitId);
        }

        /// <summary>
        /// Keeps the targeting the report sends with the advert (for example my_car_make); the
        /// AdRequest this cell builds has no custom targeting to carry it.
        /// </summary>
        public IDictionary<string, IList<string>> CustomTargets { get; private set; }

        public void SetAdvertCustomTargets(IDictionary<string, IList<string>> customTargets) => CustomTargets = customTargets;

        private void SetupAdvert(string adUnitId)
        {
            // Clearing first means a second call with another id leaves exactly one AdView, not
            // two stacked ones.
            this.RemoveAllViews();

            this.SetBackgroundResource(Resource.Drawable.advert_background);

            var adView = new AdView(Context) {
                AdSize = new AdSize(300, 250),
                AdUnitId = adUnitId
            };
            var layoutParams = new RelativeLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            layoutParams.AddRule(LayoutRules.CenterInParent);
            this.AddView(adView, layoutParams);

            var request = new AdRequest.Builder();
            // Loading is posted to the main thread, so the request may run after this method
            // returns; only cancellation is swallowed, and other exceptions from LoadAd are not
            // caught here.
            MainThread.BeginInvokeOnMainThread(() => {
                try
                {
                    adView.LoadAd(request.Build());
                }
                catch (System.OperationCanceledException)
                {
                    // this is ok
                }
            });
        }
    }
}
