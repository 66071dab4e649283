// Stand-in of the AndroidX CardView and SwipeRefreshLayout libraries for the app (005). Nothing is drawn.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.CardView.Widget
{
	public class CardView : FrameLayout
	{
		public CardView (Context context) : base (context)
		{
		}

		public CardView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public float CardElevation { get; set; }
	}
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
	public class SwipeRefreshLayout : ViewGroup
	{
		public SwipeRefreshLayout (Context context) : base (context)
		{
		}

		public SwipeRefreshLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected SwipeRefreshLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public event EventHandler Refresh;

		public virtual bool Refreshing { get; set; }

		// The pull-down gesture: shows the spinner and raises Refresh.
		public void PerformRefresh ()
		{
			Refreshing = true;
			Refresh?.Invoke (this, EventArgs.Empty);
		}
	}
}
