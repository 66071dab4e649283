/*
 * Wraps a Java object that holds two doubles, a value and a scale. For example, a rating of 4.5
 * out of 5 is `new NativeAdResponseRating(4.5, 5)`. The public constructor creates the Java
 * object, and the `Scale` and `Value` getters read back through virtual Java calls. The static
 * `n_` callbacks and their cached delegates let Java calls to `getScale` and `getValue` reach the
 * managed properties, so a managed subclass can override them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdResponse.Rating']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/NativeAdResponse$Rating", DoNotGenerateAcw=true)]
	public class NativeAdResponseRating : global::Java.Lang.Object {
		/// <summary>
		/// Shared binding between the Java class and this managed type, used by the constructor and
		/// both getters.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/NativeAdResponse$Rating", typeof (NativeAdResponseRating));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; subclasses and the runtime use it to attach to an
		/// already-created Java object.
		/// </summary>
		protected NativeAdResponseRating (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdResponse.Rating']/constructor[@name='NativeAdResponse.Rating' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register (".ctor", "(DD)V", "")]
		public unsafe NativeAdResponseRating (double value, double scale) : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached. Returning here keeps one
			// Java object per wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (scale);
				// Passing `GetType()` lets a managed subclass be created as its own Java type.
				// `SetHandle` must take the reference before `FinishCreateInstance` runs, because
				// the finish step receives `this` together with the same two arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(DD)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(DD)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for Java-to-managed calls of `getScale`. It is built on first request
		/// and reused after that.
		/// </summary>
		static Delegate cb_getScale;
#pragma warning disable 0169
		/// <summary>
		/// The getter's `Register` attribute names this method, so the runtime asks it for the
		/// native callback it binds to `getScale`.
		/// </summary>
		static Delegate GetGetScaleHandler ()
		{
			if (cb_getScale == null)
				cb_getScale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetScale);
			return cb_getScale;
		}

		static double n_GetScale (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` is used because the reference belongs to the calling Java frame and
			// must not be released here. Reading `Scale` then dispatches to any managed override.
			global::Com.Briritro.Opensdk.NativeAdResponseRating __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseRating> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Scale;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdResponse.Rating']/method[@name='getScale' and count(parameter)=0]"
		public virtual unsafe double Scale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdResponse.Rating']/method[@name='getScale' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getScale", "()D", "GetGetScaleHandler")]
			get {
				const string __id = "getScale.()D";
				try {
					// The virtual call uses whatever `getScale` the runtime Java class provides,
					// with no arguments.
					double __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for `getValue`, built once, in the same way as `cb_getScale`.
		/// </summary>
		static Delegate cb_getValue;
#pragma warning disable 0169
		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetValue);
			return cb_getValue;
		}

		static double n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			// Same lookup as `n_GetScale` without taking ownership, then dispatches to the
			// possibly overridden `Value`.
			global::Com.Briritro.Opensdk.NativeAdResponseRating __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseRating> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdResponse.Rating']/method[@name='getValue' and count(parameter)=0]"
		public virtual unsafe double Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdResponse.Rating']/method[@name='getValue' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getValue", "()D", "GetGetValueHandler")]
			get {
				const string __id = "getValue.()D";
				try {
					// Calls Java `getValue` virtually and returns the raw double as is.
					double __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

	}
}
