// Stand-in of the Android host (Mono.Android): Android.OS types for the app (005) and the ad SDK binding (003).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		Lollipop = 21,
		M = 23,
		N = 24,
		O = 26,
		P = 28,
		Q = 29,
		R = 30,
	}

	public static class Build
	{
		public static class VERSION
		{
			// The stand-in device runs Android 11.
			public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
		}
	}

	public interface IBinder : IJavaObject
	{
	}

	public sealed class Bundle : Java.Lang.Object
	{
		/// <summary>
		/// Holds only strings, unlike Android's Bundle, which stores values of many types under its
		/// keys.
		/// </summary>
		readonly Dictionary<string, string> values = new Dictionary<string, string> ();

		public Bundle ()
		{
		}

		public void PutString (string key, string value) => values [key] = value;

		public string GetString (string key) => values.TryGetValue (key, out var value) ? value : null;
	}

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
