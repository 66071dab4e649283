using Android.Runtime;
using System;

namespace Com.Briritro.Opensdk {
	/// <summary>
	/// Carries the onAppEvent arguments read-only: the ad view, then the event name and its data in
	/// the order of the Java parameters.
	/// </summary>
	public class AppEventEventArgs : EventArgs {
		public AppEventEventArgs (global::Com.Briritro.Opensdk.AdView p0, string p1, string p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}
		global::Com.Briritro.Opensdk.AdView p0;
		public global::Com.Briritro.Opensdk.AdView P0 {
			get { return p0; }
		}
		string p1;
		public string P1 {
			get { return p1; }
		}
		string p2;
		public string P2 {
			get { return p2; }
		}
	}

	/// <summary>
	/// The Java peer behind AdView.AppEvent: it forwards onAppEvent to its handler field, with the
	/// sender captured at construction.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/briritro/opensdk/AppEventListenerImplementor")]
	internal sealed class IAppEventListenerImplementor : global::Java.Lang.Object, global::Com.Briritro.Opensdk.IAppEventListener {

		object sender;

		public IAppEventListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/briritro/opensdk/AppEventListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<AppEventEventArgs> Handler;
		public void OnAppEvent (global::Com.Briritro.Opensdk.AdView p0, string p1, string p2)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new AppEventEventArgs (p0, p1, p2));
		}

		internal static bool __IsEmpty (IAppEventListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
