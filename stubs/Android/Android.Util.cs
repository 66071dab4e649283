// Stand-in of the Android host (Mono.Android): Android.Util types for the app (005) and the ad SDK binding (003).
using System;
using Android.Runtime;

namespace Android.Util
{
	public interface IAttributeSet : IJavaObject, Java.Interop.IJavaPeerable
	{
	}

	public class Pair : Java.Lang.Object
	{
		protected Pair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
