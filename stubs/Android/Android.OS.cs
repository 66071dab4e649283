// Stand-in of the Android host (Mono.Android): Android.OS types used by the ad SDK binding (003).
using System;
using Android.Runtime;

namespace Android.OS
{
	public abstract class AsyncTask : Java.Lang.Object
	{
		public AsyncTask ()
		{
		}

		protected AsyncTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected abstract Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms);
	}
}
