// Stand-in of the Android host (Mono.Android): Org.Json peer type named in signatures of the ad SDK binding (003).
using System;
using Android.Runtime;

namespace Org.Json
{
	public class JSONObject : Java.Lang.Object
	{
		public JSONObject ()
		{
		}

		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
