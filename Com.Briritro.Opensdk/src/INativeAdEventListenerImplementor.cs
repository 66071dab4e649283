/*
 * Lets managed code subscribe to the Java NativeAdEventListener callbacks as .NET events: the
 * constructor creates a matching Java object, and each callback from Java invokes the
 * corresponding handler field with the sender given at construction.
 * AdWasClickedUrlsHandlerEventArgs carries the two strings of the two-argument click callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk {
	public class AdWasClickedUrlsHandlerEventArgs : global::System.EventArgs {
		string p0;
		string p1;

		public AdWasClickedUrlsHandlerEventArgs (string p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		public string P0 {
			get { return p0; }
		}

		public string P1 {
			get { return p1; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/briritro/opensdk/NativeAdEventListenerImplementor")]
	internal sealed class INativeAdEventListenerImplementor : global::Java.Lang.Object, global::Com.Briritro.Opensdk.INativeAdEventListener {

		object sender;

		/// <summary>
		/// StartCreateInstance and FinishCreateInstance build the Java peer through its no-argument
		/// constructor; sender is stored afterwards and passed as the event source to every
		/// handler.
		/// </summary>
		public INativeAdEventListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/briritro/opensdk/NativeAdEventListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler? OnAdWasClickedHandler;
		public void OnAdWasClicked ()
		{
			// Copying the field to a local before the null check means a handler removed between
			// the check and the call cannot lead to invoking null.
			var __h = OnAdWasClickedHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler<AdWasClickedUrlsHandlerEventArgs>? OnAdWasClickedUrlsHandlerHandler;
		public void OnAdWasClickedUrlsHandler (string p0, string p1)
		{
			var __h = OnAdWasClickedUrlsHandlerHandler;
			if (__h != null)
				__h (sender, new AdWasClickedUrlsHandlerEventArgs (p0, p1));
		}

		public global::System.EventHandler? OnAdWillLeaveApplicationHandler;
		public void OnAdWillLeaveApplication ()
		{
			var __h = OnAdWillLeaveApplicationHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		/// <summary>
		/// True only when none of the three handler fields is set.
		/// </summary>
		internal static bool __IsEmpty (INativeAdEventListenerImplementor value)
		{
			return value.OnAdWasClickedHandler == null && value.OnAdWasClickedUrlsHandlerHandler == null && value.OnAdWillLeaveApplicationHandler == null;
		}
	}
}
