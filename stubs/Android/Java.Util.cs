// Stand-in of the Android host (Mono.Android): Java.Util peer types used by the ad SDK binding (003).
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
}
