// Stand-in of the Android host (Mono.Android): Android.Locations types for the app (005) and the ad SDK binding (003).
using System;
using Android.Runtime;

namespace Android.Locations
{
	public class Location : Java.Lang.Object
	{
		protected Location (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
