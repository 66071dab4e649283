// Stand-in of the Android host (Mono.Android): Java.Util peer types used by the ad SDK binding (003) and the app (005).
using System;
using Android.Runtime;

namespace Java.Util
{
	public class LinkedList : Java.Lang.Object
	{
		public LinkedList ()
		{
		}

		protected LinkedList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class Date : Java.Lang.Object
	{
		public Date (long date)
		{
			Time = date;
		}

		// Milliseconds since 1970-01-01 UTC.
		public long Time { get; set; }
	}
}

namespace Java.Util.Jar
{
	// Named by a `using static` line of the app only.
	public class Attributes : Java.Lang.Object
	{
	}
}
