/*
 * Parking screen container that places a ParkingControlDrawerView over the bottom of the map.
 * Initialize caches the navigation buttons layout. AddDrawer creates the drawer once, sets its
 * bottom margin to clear the map's watermark view, and places it below the map. IsDrawerViewHidden
 * then moves the drawer between aligning with the map's bottom edge and sitting below the map;
 * setting it before AddDrawer only records the flag.
 */
using Android.Animation;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels;
using Torraria.Droid.Extensions;
using Java.Lang;

namespace Torraria.Droid.Views
{
    public class ParkingView : RelativeLayout
    {
        /// <summary>
        /// Kept only so the same attributes can be passed on to the drawer view this class creates.
        /// </summary>
        private readonly IAttributeSet _attrs;
        private bool _isDrawerViewHidden = false;
        private ParkingControlDrawerView _parkingControlDrawerView = null;
        private RelativeLayout _parkingDrawerLayout;
        private RelativeLayout _navigationButtonsLayout;
        private View _googleLogoView;
		/// <summary>
		/// Gap in dp kept above the watermark; it is converted with ToScreenDensity each time the
		/// margin is computed.
		/// </summary>
		private float _drawerBottomMarginInDp = 10f;

        public bool IsDrawerViewHidden
        {
            get => _isDrawerViewHidden;
            set
            {
                _isDrawerViewHidden = value;
                SetDrawerVerticalPosition(!value);
            }
        }

        public ParkingView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _attrs = attrs;
        }

        public ParkingView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            _attrs = attrs;
        }

        public ParkingView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            _attrs = attrs;
        }

        /// <summary>
        /// Call this before the drawer is shown, because the show path of SetDrawerVerticalPosition
        /// uses the layout cached here.
        /// </summary>
        public void Initialize()
        {
            _navigationButtonsLayout = FindViewById<RelativeLayout>(Resource.Id.nav_buttons_layout);
        }

        public void AddDrawer(ParkingDrawerViewModel parkingDrawerViewModel)
        {
			// A second call is ignored, so at most one drawer is added.
			if (_parkingControlDrawerView != null) return;
			_parkingDrawerLayout = FindViewById<RelativeLayout>(Resource.Id.parking_drawer_layout);
			((RelativeLayout.LayoutParams)_parkingDrawerLayout.LayoutParameters).BottomMargin = GetDrawerBottomMarginHeight();
			_parkingControlDrawerView = new ParkingControlDrawerView(Context, _attrs, parkingDrawerViewModel);
			_parkingDrawerLayout.AddView(_parkingControlDrawerView);
			// Starts hidden: the drawer sits below the map until IsDrawerViewHidden is set to
			// false.
			SetDrawerVerticalPosition(false);
		}

		private int GetDrawerBottomMarginHeight()
		{
			if (_googleLogoView == null)
			{
				_googleLogoView = FindViewWithTag("GoogleWatermark");
				// Measuring with unspecified specs gives the view's natural height even before it
				// has been laid out. The view is cached, so the tag search and the measure run
				// only once.
				_googleLogoView.Measure(View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
			}
			float logoViewHeight = _googleLogoView.MeasuredHeight;
			var bottomMargin = logoViewHeight + _drawerBottomMarginInDp.ToScreenDensity();
			// Example: a 48 px watermark plus a margin converted to 20.5 px gives 68.5, which the
			// cast truncates to 68.
			return (int)bottomMargin;
		}

		private void SetDrawerVerticalPosition(bool show)
        {
            if (_parkingControlDrawerView == null) return;

            RelativeLayout.LayoutParams parkingDrawerLayoutParams = (RelativeLayout.LayoutParams)_parkingDrawerLayout.LayoutParameters;
            if (show)
            {
				// Enabling the Changing transition type lets both layouts animate the rule change
				// below. It stays enabled afterwards, so later hides animate too.
				_navigationButtonsLayout.LayoutTransition.EnableTransitionType(LayoutTransitionType.Changing);
                _parkingDrawerLayout.LayoutTransition.EnableTransitionType(LayoutTransitionType.Changing);
                // The opposite rule is removed first so that AlignBottom and Below are never both
                // set on the drawer.
                parkingDrawerLayoutParams.RemoveRule(LayoutRules.Below);
                parkingDrawerLayoutParams.AddRule(LayoutRules.AlignBottom, Resource.Id.map_layout);
            }
            else
            {
                parkingDrawerLayoutParams.RemoveRule(LayoutRules.AlignBottom);
                parkingDrawerLayoutParams.AddRule(LayoutRules.Below, Resource.Id.map_layout);
            }

            // Reassigning LayoutParameters makes the parent lay out again with the new rule.
            _parkingDrawerLayout.LayoutParameters = parkingDrawerLayoutParams;
        }
    }
}
