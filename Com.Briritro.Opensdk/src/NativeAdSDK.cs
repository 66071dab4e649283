/*
 * Makes a Java class's no-argument constructor and three static methods callable from .NET by
 * turning managed wrappers into JNI handles and invoking the Java methods by name and signature.
 * All of these calls go through the single static _members table, which resolves the class
 * "com/briritro/opensdk/NativeAdSDK" and looks methods up by the combined name-and-signature
 * strings. Each static method fills a stack-allocated argument array, makes one Java call, and
 * then keeps its managed arguments alive in a finally block until that call has returned. The
 * overloads of RegisterTracking differ only by the extra list of views, which needs a temporary
 * Java list that is freed afterwards.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdSDK']"
	[Register ("com/briritro/opensdk/NativeAdSDK", DoNotGenerateAcw=true)]
	public class NativeAdSDK : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI class handle of the Java class resolved by _members, for callers that need the
		/// jclass itself instead of an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the same class handle and, below, the managed type from _members to the base
			// Java.Lang.Object machinery, which uses this pair when dispatching calls for this
			// type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer decides whether this wrapper takes
		/// ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected NativeAdSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdSDK']/constructor[@name='NativeAdSDK' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NativeAdSDK () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be attached before this body runs, for example when a managed
			// subclass was created from the Java side; creating a second Java object here would
			// replace it, so the method returns early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object through its "()V" constructor, passing GetType() so a
				// managed subclass is created under its own Java class; SetHandle must adopt the
				// local reference before FinishCreateInstance runs, because that call receives
				// this and needs its Handle already set.
				JniObjectReference _o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (_o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdSDK']/method[@name='registerTracking' and count(parameter)=3 and parameter[1][@type='com.briritro.opensdk.NativeAdResponse'] and parameter[2][@type='android.view.View'] and parameter[3][@type='com.briritro.opensdk.NativeAdEventListener']]"
		[Register ("registerTracking", "(Lcom/briritro/opensdk/NativeAdResponse;Landroid/view/View;Lcom/briritro/opensdk/NativeAdEventListener;)V", "")]
		public static unsafe void RegisterTracking (global::Com.Briritro.Opensdk.INativeAdResponse response, global::Android.Views.View view, global::Com.Briritro.Opensdk.INativeAdEventListener listener)
		{
			try {
				// Three slots, one per Java parameter in declaration order; any null argument is
				// passed as IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __a = stackalloc JniArgumentValue [3];
				// The interface is cast to Java.Lang.Object to reach its Handle, so a response
				// implementation that does not derive from Java.Lang.Object makes this cast throw
				// InvalidCastException before any Java call happens.
				__a [0] = new JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__a [1] = new JniArgumentValue ((object) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__a [2] = new JniArgumentValue (((global::Java.Lang.Object) listener) == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// The lookup key is the method name joined to its full JNI signature, which is
				// what separates this three-argument overload from the four-argument one.
				_members.StaticMethods.InvokeVoidMethod ("registerTracking.(Lcom/briritro/opensdk/NativeAdResponse;Landroid/view/View;Lcom/briritro/opensdk/NativeAdEventListener;)V", __a);
			} finally {
				// Keeps each wrapper reachable until the Java call returns; otherwise a collection
				// during the call could finalize a wrapper whose handle was copied into the
				// argument array.
				GC.KeepAlive (response);
				global::System.GC.KeepAlive (view);
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdSDK']/method[@name='registerTracking' and count(parameter)=4 and parameter[1][@type='com.briritro.opensdk.NativeAdResponse'] and parameter[2][@type='android.view.View'] and parameter[3][@type='java.util.List&lt;android.view.View&gt;'] and parameter[4][@type='com.briritro.opensdk.NativeAdEventListener']]"
		[Register ("registerTracking", "(Lcom/briritro/opensdk/NativeAdResponse;Landroid/view/View;Ljava/util/List;Lcom/briritro/opensdk/NativeAdEventListener;)V", "")]
		public static unsafe void RegisterTracking (global::Com.Briritro.Opensdk.INativeAdResponse response, global::Android.Views.View container, IList<global::Android.Views.View> views, global::Com.Briritro.Opensdk.INativeAdEventListener listener)
		{
			// Converts the managed list into a Java list handle that is a local reference owned by
			// this method; it is created before the try block so the finally block can always
			// release it.
			IntPtr native_views = global::Android.Runtime.JavaList<global::Android.Views.View>.ToLocalJniHandle (views);
			try {
				JniArgumentValue* __a = stackalloc JniArgumentValue [4];
				__a [0] = new JniArgumentValue (((global::Java.Lang.Object) response) == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__a [1] = new JniArgumentValue ((object) container == null ? IntPtr.Zero : ((global::Java.Lang.Object) container).Handle);
				__a [2] = new JniArgumentValue (native_views);
				__a [3] = new JniArgumentValue (((global::Java.Lang.Object) listener) == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("registerTracking.(Lcom/briritro/opensdk/NativeAdResponse;Landroid/view/View;Ljava/util/List;Lcom/briritro/opensdk/NativeAdEventListener;)V", __a);
			} finally {
				// Released in finally so the local reference is freed even when the Java call
				// throws; it is deleted before the KeepAlive calls, which only keep the managed
				// objects reachable.
				JNIEnv.DeleteLocalRef (native_views);
				GC.KeepAlive (response);
				global::System.GC.KeepAlive (container);
				global::System.GC.KeepAlive (views);
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdSDK']/method[@name='unRegisterTracking' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("unRegisterTracking", "(Landroid/view/View;)V", "")]
		public static unsafe void UnRegisterTracking (global::Android.Views.View view)
		{
			try {
				JniArgumentValue* __a = stackalloc JniArgumentValue [1];
				// A null view is passed to Java as a null reference; nothing is checked on the
				// managed side before the call.
				__a [0] = new JniArgumentValue ((object) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members.StaticMethods.InvokeVoidMethod ("unRegisterTracking.(Landroid/view/View;)V", __a);
			} finally {
				global::System.GC.KeepAlive (view);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/NativeAdSDK", typeof (NativeAdSDK));
	}
}
