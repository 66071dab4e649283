/*
 * Binds a Java utility class whose operations on WebView instances and cookies run as static Java
 * methods. Each static wrapper calls the Java method through _members.StaticMethods, keyed by name
 * plus JNI signature. It keeps managed arguments alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Utils {

	/// <java-name>com/briritro/opensdk/utils/WebviewUtil</java-name>
	[global::Android.Runtime.Register ("com/briritro/opensdk/utils/WebviewUtil", DoNotGenerateAcw=true)]
	public class WebviewUtil : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/utils/WebviewUtil", typeof (WebviewUtil));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the statically registered Java class, because this binding names one
			// concrete class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer decides whether this wrapper takes
		/// over the reference.
		/// </summary>
		protected WebviewUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe WebviewUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The order matters. StartCreateInstance yields the Java object, SetHandle binds
				// it to this wrapper and takes over its local reference, and FinishCreateInstance,
				// which receives this, completes the ()V construction.
				var __jobject = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__jobject.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public static unsafe string Cookie {
			[Register ("getCookie", "()Ljava/lang/String;", "")]
			get {
				try {
					// GetString takes over the returned local reference and converts it to a
					// managed string.
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getCookie.()Ljava/lang/String;", null);
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("cookieSync", "(Ljava/util/Map;)V", "")]
		public static unsafe void CookieSync (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> headers)
		{
			// The finally block deletes the Map local reference even if the Java call throws.
			// KeepAlive keeps headers reachable until the call ends.
			IntPtr native_headers = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (headers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_headers);
				_members.StaticMethods.InvokeVoidMethod ("cookieSync.(Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_headers);
				GC.KeepAlive (headers);
			}
		}

		[Register ("onPause", "(Landroid/webkit/WebView;)V", "")]
		public static unsafe void OnPause (global::Android.Webkit.WebView wv)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null WebView is sent as a zero handle. KeepAlive holds the wrapper until the
				// call returns, so its handle is not released mid-call.
				__args [0] = new JniArgumentValue ((wv == null) ? IntPtr.Zero : ((global::Java.Lang.Object) wv).Handle);
				_members.StaticMethods.InvokeVoidMethod ("onPause.(Landroid/webkit/WebView;)V", __args);
			} finally {
				GC.KeepAlive (wv);
			}
		}

		[Register ("onResume", "(Landroid/webkit/WebView;)V", "")]
		public static unsafe void OnResume (global::Android.Webkit.WebView wv)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same argument handling as OnPause, here for the Java onResume method.
				__args [0] = new JniArgumentValue ((wv == null) ? IntPtr.Zero : ((global::Java.Lang.Object) wv).Handle);
				_members.StaticMethods.InvokeVoidMethod ("onResume.(Landroid/webkit/WebView;)V", __args);
			} finally {
				GC.KeepAlive (wv);
			}
		}

		[Register ("setWebViewSettings", "(Landroid/webkit/WebView;)V", "")]
		public static unsafe void SetWebViewSettings (global::Android.Webkit.WebView webView)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same argument handling as OnPause; the Java method decides which settings are
				// applied.
				__args [0] = new JniArgumentValue ((webView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setWebViewSettings.(Landroid/webkit/WebView;)V", __args);
			} finally {
				GC.KeepAlive (webView);
			}
		}

	}
}
