// Stand-in of the Android host (Mono.Android): Android.Graphics types for the app (005) and the ad SDK binding (003). No drawing.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
