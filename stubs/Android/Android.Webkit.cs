// Stand-in of the Android host (Mono.Android): Android.Webkit types named by the ad SDK binding (003). Nothing is loaded or shown.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Webkit
{
	public class WebView : ViewGroup
	{
		public WebView (Context context) : base (context)
		{
		}

		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
