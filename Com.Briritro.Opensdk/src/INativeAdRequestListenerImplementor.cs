/*
 * Turns the SDK's native ad request callbacks into .NET events. A Java object registered under the
 * mono/ name receives onAdLoaded and onAdFailed, wraps each argument in event args, and invokes
 * the matching handler field with the sender stored at construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk {
	/// <summary>
	/// Carries the ResultCode of onAdFailed exactly as received from the SDK.
	/// </summary>
	public class AdFailedEventArgs : global::System.EventArgs {
		global::Com.Briritro.Opensdk.ResultCode p0;

		public AdFailedEventArgs (global::Com.Briritro.Opensdk.ResultCode p0)
		{
			this.p0 = p0;
		}
		public global::Com.Briritro.Opensdk.ResultCode P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Carries the native ad response of onAdLoaded.
	/// </summary>
	public class AdLoadedEventArgs : global::System.EventArgs {
		global::Com.Briritro.Opensdk.INativeAdResponse p0;

		public AdLoadedEventArgs (global::Com.Briritro.Opensdk.INativeAdResponse p0)
		{
			this.p0 = p0;
		}
		public global::Com.Briritro.Opensdk.INativeAdResponse P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// The Java name of this listener class; the StartCreateInstance call below must use the same
	/// string.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/briritro/opensdk/NativeAdRequestListenerImplementor")]
	internal sealed class INativeAdRequestListenerImplementor : global::Java.Lang.Object, global::Com.Briritro.Opensdk.INativeAdRequestListener {

		/// <summary>
		/// Passed as the sender of every event raised, whatever object created the listener.
		/// </summary>
		object sender;

		public INativeAdRequestListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/briritro/opensdk/NativeAdRequestListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Second step of creation: StartCreateInstance allocated the Java object, and this
			// runs its ()V constructor once the managed wrapper holds the handle.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<AdFailedEventArgs> OnAdFailedHandler;
		public void OnAdFailed (global::Com.Briritro.Opensdk.ResultCode p0)
		{
			// The handler is copied first, so one removed between the check and the call cannot be
			// invoked as null; with no handler attached, the callback is dropped.
			var __h = OnAdFailedHandler;
			if (__h != null)
				__h (sender, new AdFailedEventArgs (p0));
		}

		public global::System.EventHandler<AdLoadedEventArgs> OnAdLoadedHandler;
		public void OnAdLoaded (global::Com.Briritro.Opensdk.INativeAdResponse p0)
		{
			// Same copy-then-check as OnAdFailed; the response is passed on unchanged, null
			// included.
			var __h = OnAdLoadedHandler;
			if (__h != null)
				__h (sender, new AdLoadedEventArgs (p0));
		}
	}
}
