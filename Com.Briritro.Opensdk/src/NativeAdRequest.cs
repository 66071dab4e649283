/*
 * Wraps the Java class com/briritro/opensdk/NativeAdRequest so managed code can create, configure
 * and load a native ad request. Each property or method forwards to the Java method named in its
 * Register attribute. Outbound calls go through the shared _members table, which finds a Java
 * method by the name-and-signature string in each __id and invokes it on this object's Java
 * handle. Inbound calls happen when Java calls one of those methods on an object backed by a
 * managed subclass: the runtime asks the Get...Handler named in the attribute for a delegate,
 * cached in a cb_ field, to an n_ method that finds the managed peer and runs its virtual member.
 * Strings and object references are converted at every crossing, and local JNI references made for
 * a call are freed before it returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk {
	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw stops the build from
	/// emitting a Java callable wrapper for this type, so the existing Java class is used as is.
	/// </summary>
	[global::Android.Runtime.Register ("com/briritro/opensdk/NativeAdRequest", DoNotGenerateAcw=true)]
	public class NativeAdRequest : global::Java.Lang.Object, global::Com.Briritro.Opensdk.IAd {
		/// <summary>
		/// Each cb_ field caches the callback delegate for one Java method. The matching
		/// Get...Handler builds it on first request and returns the same delegate afterwards; null
		/// means it has not been built yet.
		/// </summary>
		private static Delegate cb_getAdDispatcher;
		private static Delegate cb_getAge;
		private static Delegate cb_setAge_Ljava_lang_String_;
		private static Delegate cb_getClickThroughAction;
		private static Delegate cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_;
		private static Delegate cb_getExternalUid;
		private static Delegate cb_setExternalUid_Ljava_lang_String_;
		private static Delegate cb_getGender;
		private static Delegate cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_;
		private static Delegate cb_getInventoryCode;
		private static Delegate cb_isReadyToStart;
		private static Delegate cb_getListener;
		private static Delegate cb_setListener_Lcom_briritro_opensdk_NativeAdRequestListener_;
		private static Delegate cb_getLoadsInBackground;
		private static Delegate cb_setLoadsInBackground_Z;
		private static Delegate cb_getMediaType;
		private static Delegate cb_getMemberID;
		private static Delegate cb_getOpensNativeBrowser;
		private static Delegate cb_setOpensNativeBrowser_Z;
		private static Delegate cb_getPlacementID;
		private static Delegate cb_setPlacementID_Ljava_lang_String_;
		private static Delegate cb_getRequestParameters;
		private static Delegate cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_;
		private static Delegate cb_clearCustomKeywords;
		private static Delegate cb_loadAd;
		private static Delegate cb_removeCustomKeyword_Ljava_lang_String_;
		private static Delegate cb_setAllowedSizes;
		private static Delegate cb_setInventoryCodeAndMemberID_ILjava_lang_String_;
		private static Delegate cb_shouldLoadIcon_Z;
		private static Delegate cb_shouldLoadImage_Z;

		/// <summary>
		/// Every Java call in this class goes through this table, keyed by the JNI class name. It
		/// resolves method IDs from the name-dot-signature strings stored in each __id and caches
		/// them for reuse.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/NativeAdRequest", typeof (NativeAdRequest));

		/// <summary>
		/// JNI handle of the Java class object itself, not of any instance, read from the shared
		/// member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared member table to the Java.Lang.Object base so its own JNI calls
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Report the Java class handle and the managed type that this binding represents, both
		/// taken from the same member table.
		/// </summary>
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
		/// Used by the runtime to wrap a Java object that already exists, so no new Java object is
		/// created. The transfer argument says whether this wrapper takes over the reference it is
		/// given.
		/// </summary>
		protected NativeAdRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Called by the runtime when it registers getClickThroughAction for a managed subclass.
		/// Builds the wrapped delegate on the first call and returns the cached one after that.
		/// </summary>
		private static Delegate GetGetClickThroughActionHandler ()
		{
			if (cb_getClickThroughAction == null)
				cb_getClickThroughAction = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetClickThroughAction));
			return cb_getClickThroughAction;
		}

		/// <summary>
		/// Runs when Java calls getClickThroughAction on an object backed by managed code. It finds
		/// the managed peer from the raw this-handle and returns the property value as a new local
		/// reference for Java to own. A null value becomes a null reference.
		/// </summary>
		private static IntPtr n_GetClickThroughAction (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming this-reference owned by the calling JNI frame, so
			// the lookup does not delete it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ClickThroughAction);
		}

		/// <summary>
		/// Lazily builds and caches the callback for setClickThroughAction. It follows the same
		/// once-then-reuse pattern as the getter handler.
		/// </summary>
		private static Delegate GetSetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_Handler ()
		{
			if (cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_ == null)
				cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_));
			return cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_;
		}

		/// <summary>
		/// Inverse of the getter callback. It assigns the converted argument through the virtual
		/// setter, so a managed subclass override of ClickThroughAction runs.
		/// </summary>
		private static void n_SetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clickThroughAction)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java argument without taking ownership of its reference. A null reference
			// from Java arrives here as null.
			var clickThroughAction = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ANClickThroughAction> (native_clickThroughAction, JniHandleOwnership.DoNotTransfer);
			__this.ClickThroughAction = clickThroughAction;
		}

		/// <summary>
		/// No value is stored on the managed side. Every get and set is a round trip to the Java
		/// getter or setter.
		/// </summary>
		public virtual unsafe global::Com.Briritro.Opensdk.ANClickThroughAction ClickThroughAction {
			[Register ("getClickThroughAction", "()Lcom/briritro/opensdk/ANClickThroughAction;", "GetGetClickThroughActionHandler")]
			get {
				const string __id = "getClickThroughAction.()Lcom/briritro/opensdk/ANClickThroughAction;";
				try {
					// Invokes the Java getter with no arguments. The returned object reference is
					// a local reference that must be released.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the lookup take and release that local reference, so
					// repeated reads do not pile up references. A null Java result gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ANClickThroughAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='setClickThroughAction' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ANClickThroughAction']]"
			[Register ("setClickThroughAction", "(Lcom/briritro/opensdk/ANClickThroughAction;)V", "GetSetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_Handler")]
			set {
				// Name plus JNI signature identify the Java setter. The member table caches the
				// resolved method under this key.
				const string __id = "setClickThroughAction.(Lcom/briritro/opensdk/ANClickThroughAction;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, which Java receives as null.
					// Otherwise the wrapper's own JNI handle is passed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call returns. Without it,
					// the wrapper could be collected and its handle released while Java is still
					// using it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback factory for getExternalUid, cached in cb_getExternalUid after the first
		/// request.
		/// </summary>
		private static Delegate GetGetExternalUidHandler ()
		{
			if (cb_getExternalUid == null)
				cb_getExternalUid = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetExternalUid));
			return cb_getExternalUid;
		}

		/// <summary>
		/// Answers a Java call to getExternalUid by reading the managed property on the peer.
		/// </summary>
		private static IntPtr n_GetExternalUid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed string into a new Java string and returns its local reference. A
			// null ExternalUid becomes a null reference.
			return JNIEnv.NewString (__this.ExternalUid);
		}

		private static Delegate GetSetExternalUid_Ljava_lang_String_Handler ()
		{
			if (cb_setExternalUid_Ljava_lang_String_ == null)
				cb_setExternalUid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetExternalUid_Ljava_lang_String_));
			return cb_setExternalUid_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives the Java string argument and routes it through the virtual ExternalUid setter.
		/// </summary>
		private static void n_SetExternalUid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_externalUid)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. A null Java reference gives null, and
			// the incoming reference is not freed here.
			var externalUid = JNIEnv.GetString (native_externalUid, JniHandleOwnership.DoNotTransfer);
			__this.ExternalUid = externalUid;
		}

		/// <summary>
		/// Text is copied between the two runtimes on every get and set, so the managed and Java
		/// strings are separate objects.
		/// </summary>
		public virtual unsafe string ExternalUid {
			[Register ("getExternalUid", "()Ljava/lang/String;", "GetGetExternalUidHandler")]
			get {
				const string __id = "getExternalUid.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the returned Java string and releases its local reference in the
					// same step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='setExternalUid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setExternalUid", "(Ljava/lang/String;)V", "GetSetExternalUid_Ljava_lang_String_Handler")]
			set {
				const string __id = "setExternalUid.(Ljava/lang/String;)V";
				// Creates the Java string before the try so the finally block can always free it.
				// A null value yields a zero handle, which becomes a Java null.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed in finally so the local reference is released even if the Java setter
					// throws. Local references are limited per JNI frame, so repeated calls on one
					// long-lived thread would otherwise accumulate them.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback factory for getGender. It uses the object-returning delegate type because
		/// GENDER is a Java object, not a primitive.
		/// </summary>
		private static Delegate GetGetGenderHandler ()
		{
			if (cb_getGender == null)
				cb_getGender = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGender));
			return cb_getGender;
		}

		/// <summary>
		/// Returns the peer's Gender as a new local reference for the Java caller, or a null
		/// reference when it is null.
		/// </summary>
		private static IntPtr n_GetGender (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Gender);
		}

		private static Delegate GetSetGender_Lcom_briritro_opensdk_AdView_GENDER_Handler ()
		{
			if (cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_ == null)
				cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetGender_Lcom_briritro_opensdk_AdView_GENDER_));
			return cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_;
		}

		/// <summary>
		/// Routes a Java setGender call into the managed Gender setter.
		/// </summary>
		private static void n_SetGender_Lcom_briritro_opensdk_AdView_GENDER_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gender)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming GENDER object without taking its reference.
			var gender = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdView.GENDER> (native_gender, JniHandleOwnership.DoNotTransfer);
			__this.Gender = gender;
		}

		/// <summary>
		/// The $ in the JNI signature marks GENDER as a class nested in the Java class AdView,
		/// which surfaces here as AdView.GENDER.
		/// </summary>
		public virtual unsafe global::Com.Briritro.Opensdk.AdView.GENDER Gender {
			[Register ("getGender", "()Lcom/briritro/opensdk/AdView$GENDER;", "GetGetGenderHandler")]
			get {
				const string __id = "getGender.()Lcom/briritro/opensdk/AdView$GENDER;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdView.GENDER> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='setGender' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdView.GENDER']]"
			[Register ("setGender", "(Lcom/briritro/opensdk/AdView$GENDER;)V", "GetSetGender_Lcom_briritro_opensdk_AdView_GENDER_Handler")]
			set {
				const string __id = "setGender.(Lcom/briritro/opensdk/AdView$GENDER;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Same null-to-zero handling as the other object setters. A managed GENDER
					// value passes its existing Java handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Boolean callbacks use a delegate type that returns bool, so the value crosses JNI as a
		/// primitive with no object wrapping.
		/// </summary>
		private static Delegate GetIsReadyToStartHandler ()
		{
			if (cb_isReadyToStart == null)
				cb_isReadyToStart = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsReadyToStart));
			return cb_isReadyToStart;
		}

		/// <summary>
		/// Returns the peer's IsReadyToStart directly to Java.
		/// </summary>
		private static bool n_IsReadyToStart (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReadyToStart;
		}

		/// <summary>
		/// Read-only from managed code because only a getter is bound. Readiness is whatever the
		/// Java object reports at the moment of the call.
		/// </summary>
		public virtual unsafe bool IsReadyToStart {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='isReadyToStart' and count(parameter)=0]"
			[Register ("isReadyToStart", "()Z", "GetIsReadyToStartHandler")]
			get {
				const string __id = "isReadyToStart.()Z";
				try {
					// Returns the primitive boolean directly. No reference is created, which is
					// why the finally block has nothing to free.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback factory for getListener, cached after the first request.
		/// </summary>
		private static Delegate GetGetListenerHandler ()
		{
			if (cb_getListener == null)
				cb_getListener = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetListener));
			return cb_getListener;
		}

		/// <summary>
		/// Hands Java a new local reference to the peer's listener, or a null reference if none is
		/// set.
		/// </summary>
		private static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}

		private static Delegate GetSetListener_Lcom_briritro_opensdk_NativeAdRequestListener_Handler ()
		{
			if (cb_setListener_Lcom_briritro_opensdk_NativeAdRequestListener_ == null)
				cb_setListener_Lcom_briritro_opensdk_NativeAdRequestListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetListener_Lcom_briritro_opensdk_NativeAdRequestListener_));
			return cb_setListener_Lcom_briritro_opensdk_NativeAdRequestListener_;
		}

		/// <summary>
		/// Routes a Java setListener call into the managed Listener setter so a subclass override
		/// sees it.
		/// </summary>
		private static void n_SetListener_Lcom_briritro_opensdk_NativeAdRequestListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Produces a managed INativeAdRequestListener for the Java listener reference, without
			// taking ownership of the reference.
			var listener = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdRequestListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.Listener = listener;
		}

		/// <summary>
		/// The listener lives on the Java object. Reading it returns a wrapper for whatever Java
		/// holds, and that wrapper need not be the same managed instance that was set.
		/// </summary>
		public virtual unsafe global::Com.Briritro.Opensdk.INativeAdRequestListener Listener {
			[Register ("getListener", "()Lcom/briritro/opensdk/NativeAdRequestListener;", "GetGetListenerHandler")]
			get {
				const string __id = "getListener.()Lcom/briritro/opensdk/NativeAdRequestListener;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdRequestListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.NativeAdRequestListener']]"
			[Register ("setListener", "(Lcom/briritro/opensdk/NativeAdRequestListener;)V", "GetSetListener_Lcom_briritro_opensdk_NativeAdRequestListener_Handler")]
			set {
				const string __id = "setListener.(Lcom/briritro/opensdk/NativeAdRequestListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The cast requires the listener to derive from Java.Lang.Object. Any other
					// implementation throws an invalid cast here before Java is called.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback factory for getLoadsInBackground, using the bool-returning delegate type.
		/// </summary>
		private static Delegate GetGetLoadsInBackgroundHandler ()
		{
			if (cb_getLoadsInBackground == null)
				cb_getLoadsInBackground = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetLoadsInBackground));
			return cb_getLoadsInBackground;
		}

		/// <summary>
		/// Returns the peer's LoadsInBackground value to Java as a primitive boolean.
		/// </summary>
		private static bool n_GetLoadsInBackground (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoadsInBackground;
		}

		private static Delegate GetSetLoadsInBackground_ZHandler ()
		{
			if (cb_setLoadsInBackground_Z == null)
				cb_setLoadsInBackground_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetLoadsInBackground_Z));
			return cb_setLoadsInBackground_Z;
		}

		/// <summary>
		/// Java passes the flag as a plain bool, so no conversion or reference handling is needed
		/// before calling the managed setter.
		/// </summary>
		private static void n_SetLoadsInBackground_Z (IntPtr jnienv, IntPtr native__this, bool doesLoadingInBackground)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadsInBackground = doesLoadingInBackground;
		}

		/// <summary>
		/// Each access calls the Java getter or setter. The flag is not cached on the managed side.
		/// </summary>
		public virtual unsafe bool LoadsInBackground {
			[Register ("getLoadsInBackground", "()Z", "GetGetLoadsInBackgroundHandler")]
			get {
				const string __id = "getLoadsInBackground.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='setLoadsInBackground' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLoadsInBackground", "(Z)V", "GetSetLoadsInBackground_ZHandler")]
			set {
				const string __id = "setLoadsInBackground.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool goes straight into the argument slot. No local reference is made,
					// so the finally block has nothing to release.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback factory for getMediaType, cached in cb_getMediaType.
		/// </summary>
		private static Delegate GetGetMediaTypeHandler ()
		{
			if (cb_getMediaType == null)
				cb_getMediaType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMediaType));
			return cb_getMediaType;
		}

		/// <summary>
		/// Returns the peer's MediaType as a new local reference, or a null reference when it is
		/// null.
		/// </summary>
		private static IntPtr n_GetMediaType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MediaType);
		}

		/// <summary>
		/// Read-only. Each access asks Java again and wraps the returned MediaType object.
		/// </summary>
		public virtual unsafe global::Com.Briritro.Opensdk.MediaType MediaType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='getMediaType' and count(parameter)=0]"
			[Register ("getMediaType", "()Lcom/briritro/opensdk/MediaType;", "GetGetMediaTypeHandler")]
			get {
				const string __id = "getMediaType.()Lcom/briritro/opensdk/MediaType;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes over and releases the local reference returned by Java.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.MediaType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		private static Delegate GetGetMemberIDHandler ()
		{
			if (cb_getMemberID == null)
				cb_getMemberID = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetMemberID));
			return cb_getMemberID;
		}

		/// <summary>
		/// Returns the peer's MemberID to Java as a plain int.
		/// </summary>
		private static int n_GetMemberID (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MemberID;
		}

		/// <summary>
		/// No setter is bound. In this class a member ID reaches Java only through the
		/// three-argument constructor or SetInventoryCodeAndMemberID.
		/// </summary>
		public virtual unsafe int MemberID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='getMemberID' and count(parameter)=0]"
			[Register ("getMemberID", "()I", "GetGetMemberIDHandler")]
			get {
				const string __id = "getMemberID.()I";
				try {
					// The int comes back by value, so there is no reference to clean up.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Carries Obsolete along with the OpensNativeBrowser property it serves. C# suppresses
		/// obsolete-usage warnings inside obsolete members, so referring to the property here does
		/// not warn.
		/// </summary>
		[Obsolete]
		private static Delegate GetGetOpensNativeBrowserHandler ()
		{
			if (cb_getOpensNativeBrowser == null)
				cb_getOpensNativeBrowser = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetOpensNativeBrowser));
			return cb_getOpensNativeBrowser;
		}

		/// <summary>
		/// Returns the deprecated property's value to Java when a managed subclass backs the
		/// object.
		/// </summary>
		[Obsolete]
		private static bool n_GetOpensNativeBrowser (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OpensNativeBrowser;
		}

		/// <summary>
		/// Callback factory for setOpensNativeBrowser, obsolete like the property it routes to.
		/// </summary>
		[Obsolete]
		private static Delegate GetSetOpensNativeBrowser_ZHandler ()
		{
			if (cb_setOpensNativeBrowser_Z == null)
				cb_setOpensNativeBrowser_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetOpensNativeBrowser_Z));
			return cb_setOpensNativeBrowser_Z;
		}

		/// <summary>
		/// Passes the Java flag into the managed setter unchanged.
		/// </summary>
		[Obsolete]
		private static void n_SetOpensNativeBrowser_Z (IntPtr jnienv, IntPtr native__this, bool opensNativeBrowser)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpensNativeBrowser = opensNativeBrowser;
		}

		/// <summary>
		/// Deprecation only marks the property for callers at compile time. Both directions still
		/// forward to Java as usual.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe bool OpensNativeBrowser {
			[Register ("getOpensNativeBrowser", "()Z", "GetGetOpensNativeBrowserHandler")]
			get {
				const string __id = "getOpensNativeBrowser.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='setOpensNativeBrowser' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setOpensNativeBrowser", "(Z)V", "GetSetOpensNativeBrowser_ZHandler")]
			set {
				const string __id = "setOpensNativeBrowser.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The boolean is passed by value, with no reference to manage.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback factory for getPlacementID, cached after its first use.
		/// </summary>
		private static Delegate GetGetPlacementIDHandler ()
		{
			if (cb_getPlacementID == null)
				cb_getPlacementID = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPlacementID));
			return cb_getPlacementID;
		}

		/// <summary>
		/// Answers a Java getPlacementID call by reading the managed property on the peer.
		/// </summary>
		private static IntPtr n_GetPlacementID (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local string reference. A null PlacementID becomes a null
			// reference.
			return JNIEnv.NewString (__this.PlacementID);
		}

		private static Delegate GetSetPlacementID_Ljava_lang_String_Handler ()
		{
			if (cb_setPlacementID_Ljava_lang_String_ == null)
				cb_setPlacementID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetPlacementID_Ljava_lang_String_));
			return cb_setPlacementID_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string and assigns it through the virtual PlacementID setter.
		/// </summary>
		private static void n_SetPlacementID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placementID)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var placementID = JNIEnv.GetString (native_placementID, JniHandleOwnership.DoNotTransfer);
			__this.PlacementID = placementID;
		}

		/// <summary>
		/// The two-argument constructor also passes a placement ID to Java at creation. This setter
		/// sends a new one afterwards.
		/// </summary>
		public virtual unsafe string PlacementID {
			[Register ("getPlacementID", "()Ljava/lang/String;", "GetGetPlacementIDHandler")]
			get {
				const string __id = "getPlacementID.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Reads the Java string and releases the returned local reference in one step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='setPlacementID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPlacementID", "(Ljava/lang/String;)V", "GetSetPlacementID_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPlacementID.(Ljava/lang/String;)V";
				// Same conversion and cleanup as the ExternalUid setter: null becomes a Java null,
				// and the reference is freed in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback factory for getRequestParameters.
		/// </summary>
		private static Delegate GetGetRequestParametersHandler ()
		{
			if (cb_getRequestParameters == null)
				cb_getRequestParameters = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetRequestParameters));
			return cb_getRequestParameters;
		}

		/// <summary>
		/// Returns the peer's request parameters as a new local reference, or a null reference when
		/// they are null.
		/// </summary>
		private static IntPtr n_GetRequestParameters (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequestParameters);
		}

		/// <summary>
		/// Read-only. The Java package ut maps to the managed namespace UT, and a new wrapper
		/// lookup happens on each read.
		/// </summary>
		public virtual unsafe global::Com.Briritro.Opensdk.UT.UTRequestParameters RequestParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='getRequestParameters' and count(parameter)=0]"
			[Register ("getRequestParameters", "()Lcom/briritro/opensdk/ut/UTRequestParameters;", "GetGetRequestParametersHandler")]
			get {
				const string __id = "getRequestParameters.()Lcom/briritro/opensdk/ut/UTRequestParameters;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/constructor[@name='NativeAdRequest' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe NativeAdRequest (global::Android.Content.Context context, string placementID)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A managed subclass that Java created first already has its handle set when this
			// runs. Returning early stops a second Java object from being made for the same
			// managed instance.
			if (Handle != IntPtr.Zero)
				return;

			// Converted before the try so the finally block can free it in every case. A null
			// placementID becomes a Java null argument.
			IntPtr native_placementID = JNIEnv.NewString (placementID);
			try {
				const string __id = "(Landroid/content/Context;Ljava/lang/String;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is sent as a zero handle. Otherwise the context's own JNI handle
				// is passed.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_placementID);
				// Passes GetType() rather than this class, so a managed subclass gets a Java
				// object of its own Java class and Java calls can reach its overrides.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Adopts the new local reference as this wrapper's handle. Ownership moves here,
				// so it is not deleted separately.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction only after the handle is set. For a subclass, any
				// callbacks made by the Java constructor can then find this managed object.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees the temporary string, then keeps the context wrapper alive until the Java
				// constructor has finished with its handle.
				JNIEnv.DeleteLocalRef (native_placementID);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/constructor[@name='NativeAdRequest' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;I)V", "")]
		public unsafe NativeAdRequest (global::Android.Content.Context context, string inventoryCode, int memberID)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same two-phase creation and early return as the placement-ID constructor, with an
			// inventory code and member ID as arguments.
			if (Handle != IntPtr.Zero)
				return;

			// A null inventoryCode reaches the Java constructor as null.
			IntPtr native_inventoryCode = JNIEnv.NewString (inventoryCode);
			try {
				const string __id = "(Landroid/content/Context;Ljava/lang/String;I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_inventoryCode);
				// Sent as a Java int by value. No range check is made here, so any C# int is
				// accepted and passed on.
				__args [2] = new JniArgumentValue (memberID);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_inventoryCode);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Callback factory for getAdDispatcher, cached in cb_getAdDispatcher.
		/// </summary>
		private static Delegate GetGetAdDispatcherHandler ()
		{
			if (cb_getAdDispatcher == null)
				cb_getAdDispatcher = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAdDispatcher));
			return cb_getAdDispatcher;
		}

		/// <summary>
		/// Returns the peer's AdDispatcher to Java as a new local reference, or a null reference
		/// when it is null.
		/// </summary>
		private static IntPtr n_GetAdDispatcher (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AdDispatcher);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='getAdDispatcher' and count(parameter)=0]"
		public virtual unsafe global::Com.Briritro.Opensdk.IAdDispatcher AdDispatcher {
			// The Java return type AdDispatcher is exposed through the managed interface
			// IAdDispatcher.
			[Register ("getAdDispatcher", "()Lcom/briritro/opensdk/AdDispatcher;", "GetGetAdDispatcherHandler")]
			get {
				const string __id = "getAdDispatcher.()Lcom/briritro/opensdk/AdDispatcher;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned reference as the interface type and releases the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IAdDispatcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback factory for getAge, cached after the first request.
		/// </summary>
		private static Delegate GetGetAgeHandler ()
		{
			if (cb_getAge == null)
				cb_getAge = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAge));
			return cb_getAge;
		}

		/// <summary>
		/// Answers a Java getAge call by reading the managed Age on the peer.
		/// </summary>
		private static IntPtr n_GetAge (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The age is handled as a string on both sides and copied into a new Java string. Null
			// becomes a null reference.
			return JNIEnv.NewString (__this.Age);
		}

		private static Delegate GetSetAge_Ljava_lang_String_Handler ()
		{
			if (cb_setAge_Ljava_lang_String_ == null)
				cb_setAge_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetAge_Ljava_lang_String_));
			return cb_setAge_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java argument and assigns it through the virtual Age setter.
		/// </summary>
		private static void n_SetAge_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_age)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var age = JNIEnv.GetString (native_age, JniHandleOwnership.DoNotTransfer);
			__this.Age = age;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='getAge' and count(parameter)=0]"
		public virtual unsafe string Age {
			// Read straight from the Java getter, with no parsing or validation in between.
			[Register ("getAge", "()Ljava/lang/String;", "GetGetAgeHandler")]
			get {
				const string __id = "getAge.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAge", "(Ljava/lang/String;)V", "GetSetAge_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAge.(Ljava/lang/String;)V";
				// Creates a Java string for the call and frees it in finally. A null age is sent
				// as a Java null.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback factory for getInventoryCode.
		/// </summary>
		private static Delegate GetGetInventoryCodeHandler ()
		{
			if (cb_getInventoryCode == null)
				cb_getInventoryCode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetInventoryCode));
			return cb_getInventoryCode;
		}

		/// <summary>
		/// Returns the peer's InventoryCode to Java as a new local string reference.
		/// </summary>
		private static IntPtr n_GetInventoryCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.InventoryCode);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='getInventoryCode' and count(parameter)=0]"
		public virtual unsafe string InventoryCode {
			// Read-only here. The inventory code is supplied by the three-argument constructor or
			// by SetInventoryCodeAndMemberID.
			[Register ("getInventoryCode", "()Ljava/lang/String;", "GetGetInventoryCodeHandler")]
			get {
				const string __id = "getInventoryCode.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Creates an INativeAdRequestListenerImplementor, passing this request to its constructor.
		/// </summary>
		private INativeAdRequestListenerImplementor __CreateINativeAdRequestListenerImplementor ()
		{
			return new INativeAdRequestListenerImplementor (this);
		}

		/// <summary>
		/// Callback factory for addCustomKeywords. Its delegate type takes two object references
		/// and returns nothing.
		/// </summary>
		private static Delegate GetAddCustomKeywords_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_AddCustomKeywords_Ljava_lang_String_Ljava_lang_String_));
			return cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Routes a Java addCustomKeywords call into the managed virtual method, so a subclass
		/// override receives the key and value.
		/// </summary>
		private static void n_AddCustomKeywords_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// Both strings are converted before the call. Either one may arrive as null if Java
			// passed null.
			var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.AddCustomKeywords (key, value);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='addCustomKeywords' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addCustomKeywords", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddCustomKeywords_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddCustomKeywords (string key, string value)
		{
			// Identifies the two-string Java method addCustomKeywords.
			const string __id = "addCustomKeywords.(Ljava/lang/String;Ljava/lang/String;)V";
			// Both Java strings are created before the call. A null key or value is sent as a Java
			// null.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both local references are released after the call returns or throws.
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Callback factory for clearCustomKeywords. Its delegate type takes only the environment
		/// and this-handle.
		/// </summary>
		private static Delegate GetClearCustomKeywordsHandler ()
		{
			if (cb_clearCustomKeywords == null)
				cb_clearCustomKeywords = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ClearCustomKeywords));
			return cb_clearCustomKeywords;
		}

		/// <summary>
		/// Runs the managed ClearCustomKeywords on the peer when Java calls clearCustomKeywords.
		/// </summary>
		private static void n_ClearCustomKeywords (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearCustomKeywords ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='clearCustomKeywords' and count(parameter)=0]"
		[Register ("clearCustomKeywords", "()V", "GetClearCustomKeywordsHandler")]
		public virtual unsafe void ClearCustomKeywords ()
		{
			// Takes no arguments and returns nothing, so no conversion or cleanup is needed.
			const string __id = "clearCustomKeywords.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback factory for loadAd, using the bool-returning delegate type.
		/// </summary>
		private static Delegate GetLoadAdHandler ()
		{
			if (cb_loadAd == null)
				cb_loadAd = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_LoadAd));
			return cb_loadAd;
		}

		/// <summary>
		/// Returns the managed LoadAd result to the Java caller.
		/// </summary>
		private static bool n_LoadAd (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoadAd ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='loadAd' and count(parameter)=0]"
		[Register ("loadAd", "()Z", "GetLoadAdHandler")]
		public virtual unsafe bool LoadAd ()
		{
			// The boolean from the Java loadAd is returned unchanged. No local state is set here,
			// so any effect of loading comes from the Java side.
			const string __id = "loadAd.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Callback factory for removeCustomKeyword.
		/// </summary>
		private static Delegate GetRemoveCustomKeyword_Ljava_lang_String_Handler ()
		{
			if (cb_removeCustomKeyword_Ljava_lang_String_ == null)
				cb_removeCustomKeyword_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RemoveCustomKeyword_Ljava_lang_String_));
			return cb_removeCustomKeyword_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the key and calls the managed virtual RemoveCustomKeyword on the peer.
		/// </summary>
		private static void n_RemoveCustomKeyword_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.RemoveCustomKeyword (key);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='removeCustomKeyword' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeCustomKeyword", "(Ljava/lang/String;)V", "GetRemoveCustomKeyword_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveCustomKeyword (string key)
		{
			// The key is sent as a new Java string, with null becoming a Java null, and the
			// reference is freed in finally.
			const string __id = "removeCustomKeyword.(Ljava/lang/String;)V";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Callback factory for setAllowedSizes. It takes no arguments and returns nothing.
		/// </summary>
		private static Delegate GetSetAllowedSizesHandler ()
		{
			if (cb_setAllowedSizes == null)
				cb_setAllowedSizes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_SetAllowedSizes));
			return cb_setAllowedSizes;
		}

		/// <summary>
		/// Java can reach a managed override of this protected method through this callback.
		/// </summary>
		private static void n_SetAllowedSizes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAllowedSizes ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='setAllowedSizes' and count(parameter)=0]"
		[Register ("setAllowedSizes", "()V", "GetSetAllowedSizesHandler")]
		protected virtual unsafe void SetAllowedSizes ()
		{
			// Protected, so managed code outside subclasses cannot call it directly. It still
			// forwards to the Java method setAllowedSizes.
			const string __id = "setAllowedSizes.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback factory for setInventoryCodeAndMemberID. Its delegate type takes an int
		/// followed by an object reference.
		/// </summary>
		private static Delegate GetSetInventoryCodeAndMemberID_ILjava_lang_String_Handler ()
		{
			if (cb_setInventoryCodeAndMemberID_ILjava_lang_String_ == null)
				cb_setInventoryCodeAndMemberID_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIL_V (n_SetInventoryCodeAndMemberID_ILjava_lang_String_));
			return cb_setInventoryCodeAndMemberID_ILjava_lang_String_;
		}

		/// <summary>
		/// Parameter order follows the JNI signature (ILjava/lang/String;) with the member ID
		/// first. The three-argument constructor takes the inventory code before the member ID.
		/// </summary>
		private static void n_SetInventoryCodeAndMemberID_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int memberID, IntPtr native_inventoryCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var inventoryCode = JNIEnv.GetString (native_inventoryCode, JniHandleOwnership.DoNotTransfer);
			__this.SetInventoryCodeAndMemberID (memberID, inventoryCode);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='setInventoryCodeAndMemberID' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("setInventoryCodeAndMemberID", "(ILjava/lang/String;)V", "GetSetInventoryCodeAndMemberID_ILjava_lang_String_Handler")]
		public virtual unsafe void SetInventoryCodeAndMemberID (int memberID, string inventoryCode)
		{
			// Only the inventory code needs a Java string. The member ID is passed by value.
			const string __id = "setInventoryCodeAndMemberID.(ILjava/lang/String;)V";
			IntPtr native_inventoryCode = JNIEnv.NewString (inventoryCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order must match the signature: int in slot 0, string in slot 1.
				__args [0] = new JniArgumentValue (memberID);
				__args [1] = new JniArgumentValue (native_inventoryCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_inventoryCode);
			}
		}

		/// <summary>
		/// Callback factory for shouldLoadIcon, using the bool-argument, void-returning delegate
		/// type.
		/// </summary>
		private static Delegate GetShouldLoadIcon_ZHandler ()
		{
			if (cb_shouldLoadIcon_Z == null)
				cb_shouldLoadIcon_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_ShouldLoadIcon_Z));
			return cb_shouldLoadIcon_Z;
		}

		/// <summary>
		/// Passes Java's flag unchanged to the managed ShouldLoadIcon on the peer.
		/// </summary>
		private static void n_ShouldLoadIcon_Z (IntPtr jnienv, IntPtr native__this, bool flag)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShouldLoadIcon (flag);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='shouldLoadIcon' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("shouldLoadIcon", "(Z)V", "GetShouldLoadIcon_ZHandler")]
		public virtual unsafe void ShouldLoadIcon (bool flag)
		{
			// Forwards the flag by value to Java shouldLoadIcon. No reference is created, so
			// nothing needs freeing.
			const string __id = "shouldLoadIcon.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (flag);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback factory for shouldLoadImage, built once and cached in cb_shouldLoadImage_Z.
		/// </summary>
		private static Delegate GetShouldLoadImage_ZHandler ()
		{
			if (cb_shouldLoadImage_Z == null)
				cb_shouldLoadImage_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_ShouldLoadImage_Z));
			return cb_shouldLoadImage_Z;
		}

		/// <summary>
		/// Passes Java's flag unchanged to the managed ShouldLoadImage on the peer.
		/// </summary>
		private static void n_ShouldLoadImage_Z (IntPtr jnienv, IntPtr native__this, bool flag)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShouldLoadImage (flag);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdRequest']/method[@name='shouldLoadImage' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("shouldLoadImage", "(Z)V", "GetShouldLoadImage_ZHandler")]
		public virtual unsafe void ShouldLoadImage (bool flag)
		{
			// Same by-value forwarding as ShouldLoadIcon, aimed at the Java method
			// shouldLoadImage.
			const string __id = "shouldLoadImage.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (flag);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
