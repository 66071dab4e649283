/*
 * Turns Java AdListener callbacks into .NET-style notifications. Each callback has its own
 * EventArgs class that carries that callback's arguments. IAdListenerImplementor creates a Java
 * listener object whose callbacks arrive in its methods; each method reads its delegate field once
 * and, if it is set, invokes it with the stored sender and a new args object. __IsEmpty lets a
 * caller tell when no handler remains attached.
 */
using Android.Runtime;
using System;

namespace Com.Briritro.Opensdk {
	/// <summary>
	/// Carries the single AdView argument of the one-argument onAdClicked callback, exposed
	/// read-only through P0.
	/// </summary>
	public class AdClickedOpenBrowserHandlerEventArgs : EventArgs {
		public AdClickedOpenBrowserHandlerEventArgs (global::Com.Briritro.Opensdk.AdView p0)
		{
			this.p0 = p0;
		}
		global::Com.Briritro.Opensdk.AdView p0;
		public global::Com.Briritro.Opensdk.AdView P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// P1 holds the managed copy of the Java string that arrived alongside the AdView.
	/// </summary>
	public class AdClickedEventArgs : EventArgs {
		public AdClickedEventArgs (global::Com.Briritro.Opensdk.AdView p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		global::Com.Briritro.Opensdk.AdView p0;
		public global::Com.Briritro.Opensdk.AdView P0 {
			get { return p0; }
		}
		string p1;
		public string P1 {
			get { return p1; }
		}
	}

	public class AdCollapsedEventArgs : EventArgs {
		public AdCollapsedEventArgs (global::Com.Briritro.Opensdk.AdView p0)
		{
			this.p0 = p0;
		}
		global::Com.Briritro.Opensdk.AdView p0;
		public global::Com.Briritro.Opensdk.AdView P0 {
			get { return p0; }
		}
	}

	public class AdExpandedEventArgs : EventArgs {
		public AdExpandedEventArgs (global::Com.Briritro.Opensdk.AdView p0)
		{
			this.p0 = p0;
		}
		global::Com.Briritro.Opensdk.AdView p0;
		public global::Com.Briritro.Opensdk.AdView P0 {
			get { return p0; }
		}
	}

	public class AdLoadedAdViewEventArgs : EventArgs {
		public AdLoadedAdViewEventArgs (global::Com.Briritro.Opensdk.AdView p0)
		{
			this.p0 = p0;
		}
		global::Com.Briritro.Opensdk.AdView p0;
		public global::Com.Briritro.Opensdk.AdView P0 {
			get { return p0; }
		}
	}

	public class AdLoadedAdNativeAdResponseEventArgs : EventArgs {
		public AdLoadedAdNativeAdResponseEventArgs (global::Com.Briritro.Opensdk.INativeAdResponse p0)
		{
			this.p0 = p0;
		}
		global::Com.Briritro.Opensdk.INativeAdResponse p0;
		public global::Com.Briritro.Opensdk.INativeAdResponse P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// P1 is the managed peer of the Java ResultCode object from the failed request.
	/// </summary>
	public class AdRequestFailedEventArgs : EventArgs {
		public AdRequestFailedEventArgs (global::Com.Briritro.Opensdk.AdView p0, global::Com.Briritro.Opensdk.ResultCode p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		global::Com.Briritro.Opensdk.AdView p0;
		public global::Com.Briritro.Opensdk.AdView P0 {
			get { return p0; }
		}
		global::Com.Briritro.Opensdk.ResultCode p1;
		public global::Com.Briritro.Opensdk.ResultCode P1 {
			get { return p1; }
		}
	}
	/// <summary>
	/// The Register name is the Java class created in the constructor, so Java callbacks on that
	/// object reach this managed instance.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/briritro/opensdk/AdListenerImplementor")]
	internal sealed class IAdListenerImplementor : global::Java.Lang.Object, global::Com.Briritro.Opensdk.IAdListener {

		/// <summary>
		/// Passed as sender to every handler; it is set once in the constructor and never changes.
		/// </summary>
		object sender;

		/// <summary>
		/// StartCreateInstance allocates the Java object, the base constructor takes over its local
		/// reference, and FinishCreateInstance then runs the Java no-argument constructor after the
		/// managed peer is bound to the handle.
		/// </summary>
		public IAdListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/briritro/opensdk/AdListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// A public delegate field rather than an event, so callers combine and remove handlers on
		/// it directly.
		/// </summary>
		public EventHandler<AdClickedOpenBrowserHandlerEventArgs> OnAdClickedOpenBrowserHandlerHandler;
		public void OnAdClickedOpenBrowserHandler (global::Com.Briritro.Opensdk.AdView p0)
		{
			// Copying the field first means a handler removed between the null check and the call
			// cannot cause a null invocation.
			var __h = OnAdClickedOpenBrowserHandlerHandler;
			// With no handler attached, the callback is dropped and nothing is raised.
			if (__h != null)
				__h (sender, new AdClickedOpenBrowserHandlerEventArgs (p0));
		}

		public EventHandler<AdClickedEventArgs> OnAdClickedHandler;
		public void OnAdClicked (global::Com.Briritro.Opensdk.AdView p0, string p1)
		{
			// Same copy-then-invoke pattern as above; the string from Java is passed through
			// unchanged into AdClickedEventArgs.
			var __h = OnAdClickedHandler;
			if (__h != null)
				__h (sender, new AdClickedEventArgs (p0, p1));
		}

		public EventHandler<AdCollapsedEventArgs> OnAdCollapsedHandler;
		public void OnAdCollapsed (global::Com.Briritro.Opensdk.AdView p0)
		{
			var __h = OnAdCollapsedHandler;
			if (__h != null)
				__h (sender, new AdCollapsedEventArgs (p0));
		}

		public EventHandler<AdExpandedEventArgs> OnAdExpandedHandler;
		public void OnAdExpanded (global::Com.Briritro.Opensdk.AdView p0)
		{
			var __h = OnAdExpandedHandler;
			if (__h != null)
				__h (sender, new AdExpandedEventArgs (p0));
		}

		public EventHandler<AdLoadedAdViewEventArgs> AdLoadedAdViewHandler;
		public void AdLoadedAdView (global::Com.Briritro.Opensdk.AdView p0)
		{
			var __h = AdLoadedAdViewHandler;
			if (__h != null)
				__h (sender, new AdLoadedAdViewEventArgs (p0));
		}

		public EventHandler<AdLoadedAdNativeAdResponseEventArgs> AdLoadedAdNativeAdResponseHandler;
		public void AdLoadedAdNativeAdResponse (global::Com.Briritro.Opensdk.INativeAdResponse p0)
		{
			var __h = AdLoadedAdNativeAdResponseHandler;
			if (__h != null)
				__h (sender, new AdLoadedAdNativeAdResponseEventArgs (p0));
		}

		public EventHandler<AdRequestFailedEventArgs> OnAdRequestFailedHandler;
		public void OnAdRequestFailed (global::Com.Briritro.Opensdk.AdView p0, global::Com.Briritro.Opensdk.ResultCode p1)
		{
			// Same copy-then-invoke pattern as above; both the AdView and the ResultCode go into
			// AdRequestFailedEventArgs.
			var __h = OnAdRequestFailedHandler;
			if (__h != null)
				__h (sender, new AdRequestFailedEventArgs (p0, p1));
		}

		/// <summary>
		/// Returns true only when all seven handler fields are null; value is dereferenced
		/// directly, so it must not be null.
		/// </summary>
		internal static bool __IsEmpty (IAdListenerImplementor value)
		{
			return value.OnAdClickedOpenBrowserHandlerHandler == null && value.OnAdClickedHandler == null && value.OnAdCollapsedHandler == null && value.OnAdExpandedHandler == null && value.AdLoadedAdViewHandler == null && value.AdLoadedAdNativeAdResponseHandler == null && value.OnAdRequestFailedHandler == null;
		}
	}
}
