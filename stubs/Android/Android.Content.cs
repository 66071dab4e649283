// Stand-in of the Android host (Mono.Android): Android.Content and Android.App types for the app (005) and the ad SDK binding (003).
using System;
using Android.Runtime;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.App
{
	public class Activity : Android.Content.Context
	{
		public Activity ()
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
