/*
 * Lets C# code read and write four Java instance fields (listener, media type, owner view and an
 * HTML ad response) and call or override three Java methods. Each field getter wraps the reference
 * returned from Java as a managed object. Each setter converts the managed value to a local JNI
 * reference, stores it, then deletes that reference. For the three methods, calls from Java arrive
 * through a static n_ callback that finds the managed peer and invokes the virtual method, while
 * the managed implementation calls back into Java through _members. The handler delegates are
 * created on first use and cached in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediatedSSMAdViewController']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/MediatedSSMAdViewController", DoNotGenerateAcw=true)]
	public class MediatedSSMAdViewController : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediatedSSMAdViewController']/field[@name='listener']"
		[Register ("listener")]
		protected IAdDispatcher Listener {
			get {
				const string __id = "listener.Lcom/briritro/opensdk/AdDispatcher;";
				// Reads the field from the Java object behind this wrapper, keyed by the field
				// name and its JNI signature.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef gives the local reference to the new wrapper, so it is not
				// deleted here.
				return global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.IAdDispatcher> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "listener.Lcom/briritro/opensdk/AdDispatcher;";
				// The Java field keeps its own reference once SetValue returns, so the local
				// reference made here is only needed for the call and is deleted in the finally,
				// even if SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediatedSSMAdViewController']/field[@name='mediaType']"
		[Register ("mediaType")]
		protected MediaType MediaType {
			get {
				const string __id = "mediaType.Lcom/briritro/opensdk/MediaType;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.MediaType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mediaType.Lcom/briritro/opensdk/MediaType;";
				// Same create, store and delete sequence as the listener setter, for the media
				// type field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediatedSSMAdViewController']/field[@name='owner']"
		[Register ("owner")]
		protected AdView Owner {
			get {
				const string __id = "owner.Lcom/briritro/opensdk/AdView;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.AdView> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "owner.Lcom/briritro/opensdk/AdView;";
				// Same pattern again; the signature in the id must name the AdView class or the
				// field is not found.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediatedSSMAdViewController']/field[@name='ssmHtmlAdResponse']"
		[Register ("ssmHtmlAdResponse")]
		protected Com.Briritro.Opensdk.UT.Adresponse.SSMHTMLAdResponse SsmHtmlAdResponse {
			get {
				const string __id = "ssmHtmlAdResponse.Lcom/briritro/opensdk/ut/adresponse/SSMHTMLAdResponse;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.UT.Adresponse.SSMHTMLAdResponse> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ssmHtmlAdResponse.Lcom/briritro/opensdk/ut/adresponse/SSMHTMLAdResponse;";
				// Same pattern for the ad response field, whose type lives in a nested Java
				// package, as the signature in the id shows.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Raw JNI handle of the Java class, resolved by _members from the class path given to its
		/// constructor.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Prior to deprecation, the property had to match the name of the Java member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Prior to deprecation, the property had to match the name of the Java member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Prior to deprecation, the property had to match the name of the Java member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so subclasses can wrap an existing Java reference; transfer says whether the
		/// wrapper takes ownership of it.
		/// </summary>
		protected MediatedSSMAdViewController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Null until the runtime first asks for the MarkLatencyStart handler; later requests reuse
		/// the stored delegate.
		/// </summary>
		static Delegate? cb_markLatencyStart;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in MarkLatencyStart's Register attribute, so the runtime calls it
		/// when it binds the Java native method to managed code.
		/// </summary>
		static Delegate GetMarkLatencyStartHandler ()
		{
			if (cb_markLatencyStart == null)
				cb_markLatencyStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_MarkLatencyStart);
			return cb_markLatencyStart;
		}

		static void n_MarkLatencyStart (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the handle belongs to the Java caller and must not be
			// released by the wrapper.
			var __this = global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.MediatedSSMAdViewController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so a C# override runs whenever Java invokes markLatencyStart on the
			// object.
			__this.MarkLatencyStart ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediatedSSMAdViewController']/method[@name='markLatencyStart' and count(parameter)=0]"
		[Register ("markLatencyStart", "()V", "GetMarkLatencyStartHandler")]
		protected virtual unsafe void MarkLatencyStart ()
		{
			const string __id = "markLatencyStart.()V";
			try {
				// InvokeVirtualVoidMethod calls the Java method nonvirtually when this is a
				// managed subclass, so base.MarkLatencyStart() inside an override runs the Java
				// code instead of looping back into the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the MarkLatencyStop handler; it follows the same lazy pattern as the start
		/// handler.
		/// </summary>
		static Delegate? cb_markLatencyStop;
#pragma warning disable 0169
		static Delegate GetMarkLatencyStopHandler ()
		{
			if (cb_markLatencyStop == null)
				cb_markLatencyStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_MarkLatencyStop);
			return cb_markLatencyStop;
		}

		static void n_MarkLatencyStop (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer for the Java object without taking ownership of its
			// reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.MediatedSSMAdViewController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarkLatencyStop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediatedSSMAdViewController']/method[@name='markLatencyStop' and count(parameter)=0]"
		[Register ("markLatencyStop", "()V", "GetMarkLatencyStopHandler")]
		protected virtual unsafe void MarkLatencyStop ()
		{
			const string __id = "markLatencyStop.()V";
			try {
				// With no parameters, the argument pointer is null; dispatch works as in
				// MarkLatencyStart.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The field name carries the parameter signature so that handlers for overloads of
		/// onAdFailed would not collide.
		/// </summary>
		static Delegate? cb_onAdFailed_Lcom_briritro_opensdk_ResultCode_;
#pragma warning disable 0169
		static Delegate GetOnAdFailed_Lcom_briritro_opensdk_ResultCode_Handler ()
		{
			if (cb_onAdFailed_Lcom_briritro_opensdk_ResultCode_ == null)
				cb_onAdFailed_Lcom_briritro_opensdk_ResultCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdFailed_Lcom_briritro_opensdk_ResultCode_);
			return cb_onAdFailed_Lcom_briritro_opensdk_ResultCode_;
		}

		static void n_OnAdFailed_Lcom_briritro_opensdk_ResultCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_reason)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.MediatedSSMAdViewController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java ResultCode argument is wrapped without taking ownership, because the
			// reference belongs to the Java caller.
			var reason = global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.ResultCode> (native_reason, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdFailed (reason);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediatedSSMAdViewController']/method[@name='onAdFailed' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ResultCode']]"
		[Register ("onAdFailed", "(Lcom/briritro/opensdk/ResultCode;)V", "GetOnAdFailed_Lcom_briritro_opensdk_ResultCode_Handler")]
		public virtual unsafe void OnAdFailed (global::Com.Briritro.Opensdk.ResultCode? reason)
		{
			const string __id = "onAdFailed.(Lcom/briritro/opensdk/ResultCode;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null reason is passed to Java as a zero handle, that is, a Java null.
				__args [0] = new JniArgumentValue ((reason == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reason).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive keeps the reason wrapper reachable until the Java call ends, so the
				// handle copied into __args stays valid during the call.
				global::System.GC.KeepAlive (reason);
			}
		}

		/// <summary>
		/// Created once when the type initializes; every field, method and callback above depends
		/// on it for its JNI lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/MediatedSSMAdViewController", typeof (MediatedSSMAdViewController));

	}
}
