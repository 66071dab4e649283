/*
 * Exposes a Java request-parameters object to .NET code: every property and method forwards to a
 * Java getter, setter or action through JNI, so the values live in the Java object and the managed
 * instance holds only its handle. Managed-to-Java calls go through the shared _members table,
 * which resolves each Java method by a "name.signature" key. The reverse path serves managed
 * subclasses: each Register attribute names a handler getter that lazily builds a delegate to an
 * n_ method, which finds the managed peer and calls its override. Strings, lists and Java objects
 * are converted at each crossing, and temporary local references are released once the call
 * returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.UT {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/ut/UTRequestParameters", DoNotGenerateAcw=true)]
	public class UTRequestParameters : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all instances: it binds the JNI class name to this managed type and caches
		/// method IDs by "name.signature" key, so each Java method is looked up once and reused by
		/// every getter, setter and action below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/UTRequestParameters", typeof (UTRequestParameters));

		/// <summary>
		/// Raw handle of the Java class, read from _members. The `new` modifier hides the base
		/// class's member of the same name, so code in this type gets this class rather than the
		/// base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared member table so base-class helpers dispatch through this type's JNI
		/// class and method cache. The attributes only hide the member from the debugger and from
		/// editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that pairs with ThresholdType below; the interop layer compares
		/// against these to tell a plain instance from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type that corresponds directly to the Java class. When the runtime type of
		/// an instance differs (a managed subclass), calls can be sent to this class's Java
		/// implementation instead of looping back into the subclass override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; the runtime uses it when a Java reference crosses
		/// into .NET. The transfer flag says whether this wrapper takes over the given JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected UTRequestParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/constructor[@name='UTRequestParameters' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe UTRequestParameters (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side created the object first and is now
			// activating its managed peer; building a second Java object here would orphan the
			// first, so construction stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot, matching the single Context parameter in the
				// "(Landroid/content/Context;)V" signature; stackalloc keeps it on the stack for
				// the length of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed as a zero handle, which Java receives as null. The cast
				// reaches the Handle member that Java.Lang.Object defines.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Allocates the Java object for the runtime type from GetType(), so a managed
				// subclass gets its own Java class rather than the plain one. The constructor
				// itself runs in FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// TransferLocalRef hands the new local reference to this wrapper, which keeps its
				// own reference and frees the local one, so the handle stays valid after this
				// native frame ends.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments on the object
				// now registered with SetHandle; this order lets Java code that calls back during
				// construction find the managed peer.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed context reachable until the JNI calls finish, so its Java peer
				// cannot be released while its raw handle is still in the argument slot.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getAge; null until the handler is first
		/// requested, then reused for the life of the process.
		/// </summary>
		static global::System.Delegate cb_getAge;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Age getter; the runtime calls it when a managed
		/// subclass overrides Age and needs to expose that override to Java. Builds the delegate on
		/// first call only.
		/// </summary>
		static global::System.Delegate GetGetAgeHandler ()
		{
			// Lazy creation: two threads racing here may each build a delegate, and the last write
			// wins, which is harmless because both wrap the same static method.
			if (cb_getAge == null)
				cb_getAge = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAge);
			return cb_getAge;
		}

		/// <summary>
		/// Entry point when Java calls getAge on an object whose managed subclass overrides Age; it
		/// converts the managed result back into a Java string.
		/// </summary>
		static IntPtr n_GetAge (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller owns native__this; the lookup returns the
			// managed peer registered for that Java object.
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java string as a local reference that JNI hands back to the Java
			// caller; a null Age yields a zero handle, read in Java as null.
			return JNIEnv.NewString (__this.Age);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setAge, built on first request by the
		/// handler below.
		/// </summary>
		static global::System.Delegate cb_setAge_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetSetAge_Ljava_lang_String_Handler ()
		{
			if (cb_setAge_Ljava_lang_String_ == null)
				cb_setAge_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAge_Ljava_lang_String_);
			return cb_setAge_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives a Java string from the caller, converts it to a .NET string and assigns it
		/// through the possibly overridden Age setter.
		/// </summary>
		static void n_SetAge_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_age)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The caller keeps ownership of native_age, so the conversion copies characters
			// without freeing the reference; a zero handle becomes null.
			string age = JNIEnv.GetString (native_age, JniHandleOwnership.DoNotTransfer);
			__this.Age = age;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both accessors call Java getAge and setAge; nothing is stored on the managed side, so
		/// two reads can differ if Java code changes the value between them.
		/// </summary>
		public virtual unsafe string Age {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getAge' and count(parameter)=0]"
			[Register ("getAge", "()Ljava/lang/String;", "GetGetAgeHandler")]
			get {
				// Key into the _members cache: method name, a dot, then the JNI signature, here no
				// arguments returning java.lang.String.
				const string __id = "getAge.()Ljava/lang/String;";
				try {
					// Passing null as the argument pointer matches the empty parameter list of
					// getAge.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the returned local reference into a .NET string and frees it; a
					// null Java result becomes null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setAge' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAge", "(Ljava/lang/String;)V", "GetSetAge_Ljava_lang_String_Handler")]
			set {
				// Signature "(Ljava/lang/String;)V": one String argument, no return value.
				const string __id = "setAge.(Ljava/lang/String;)V";
				// The Java copy of value is a local reference owned here; a null value gives a
				// zero handle, so Java receives null.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Virtual dispatch means a Java subclass override of setAge, if any, runs
					// instead of the base method.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed in finally so a throwing Java call does not leak a local reference;
					// repeated sets inside one long native frame would otherwise fill the local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden AllowSmallerSizes getter; the _Z suffix
		/// on the marshal type marks a boolean return.
		/// </summary>
		static global::System.Delegate cb_getAllowSmallerSizes;
#pragma warning disable 0169
		static global::System.Delegate GetGetAllowSmallerSizesHandler ()
		{
			if (cb_getAllowSmallerSizes == null)
				cb_getAllowSmallerSizes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAllowSmallerSizes);
			return cb_getAllowSmallerSizes;
		}

		/// <summary>
		/// A JNI boolean is returned directly, with no reference to manage, unlike the string
		/// properties.
		/// </summary>
		static bool n_GetAllowSmallerSizes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AllowSmallerSizes;
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setAllowSmallerSizes_Z;
#pragma warning disable 0169
		static global::System.Delegate GetSetAllowSmallerSizes_ZHandler ()
		{
			if (cb_setAllowSmallerSizes_Z == null)
				cb_setAllowSmallerSizes_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAllowSmallerSizes_Z);
			return cb_setAllowSmallerSizes_Z;
		}

		/// <summary>
		/// The boolean arrives by value, so no conversion or reference handling is needed before
		/// calling the managed setter.
		/// </summary>
		static void n_SetAllowSmallerSizes_Z (IntPtr jnienv, IntPtr native__this, bool allowSmallerSizes)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AllowSmallerSizes = allowSmallerSizes;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes Java getAllowSmallerSizes and setAllowSmallerSizes; no value is held in
		/// the managed object.
		/// </summary>
		public virtual unsafe bool AllowSmallerSizes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getAllowSmallerSizes' and count(parameter)=0]"
			[Register ("getAllowSmallerSizes", "()Z", "GetGetAllowSmallerSizesHandler")]
			get {
				const string __id = "getAllowSmallerSizes.()Z";
				try {
					// Signature "()Z": no arguments, boolean result, so the typed boolean call
					// returns a bool directly.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setAllowSmallerSizes' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAllowSmallerSizes", "(Z)V", "GetSetAllowSmallerSizes_ZHandler")]
			set {
				const string __id = "setAllowSmallerSizes.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A bool argument fills the slot by value; no local reference is created,
					// which is why the finally block has nothing to release.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the isBannerNativeEnabled override path; the Java getter uses the
		/// "is" prefix while the managed property drops it.
		/// </summary>
		static global::System.Delegate cb_isBannerNativeEnabled;
#pragma warning disable 0169
		static global::System.Delegate GetIsBannerNativeEnabledHandler ()
		{
			if (cb_isBannerNativeEnabled == null)
				cb_isBannerNativeEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBannerNativeEnabled);
			return cb_isBannerNativeEnabled;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides BannerNativeEnabled; returns that
		/// override's value.
		/// </summary>
		static bool n_IsBannerNativeEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BannerNativeEnabled;
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setBannerNativeEnabled_Z;
#pragma warning disable 0169
		static global::System.Delegate GetSetBannerNativeEnabled_ZHandler ()
		{
			if (cb_setBannerNativeEnabled_Z == null)
				cb_setBannerNativeEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBannerNativeEnabled_Z);
			return cb_setBannerNativeEnabled_Z;
		}

		static void n_SetBannerNativeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool bannerNativeEnabled)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BannerNativeEnabled = bannerNativeEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to Java isBannerNativeEnabled and setBannerNativeEnabled, both with boolean "Z" in
		/// their signatures.
		/// </summary>
		public virtual unsafe bool BannerNativeEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='isBannerNativeEnabled' and count(parameter)=0]"
			[Register ("isBannerNativeEnabled", "()Z", "GetIsBannerNativeEnabledHandler")]
			get {
				const string __id = "isBannerNativeEnabled.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setBannerNativeEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setBannerNativeEnabled", "(Z)V", "GetSetBannerNativeEnabled_ZHandler")]
			set {
				const string __id = "setBannerNativeEnabled.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the isBannerVideoEnabled override path, built the same lazy way as
		/// the other handlers.
		/// </summary>
		static global::System.Delegate cb_isBannerVideoEnabled;
#pragma warning disable 0169
		static global::System.Delegate GetIsBannerVideoEnabledHandler ()
		{
			if (cb_isBannerVideoEnabled == null)
				cb_isBannerVideoEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBannerVideoEnabled);
			return cb_isBannerVideoEnabled;
		}

		static bool n_IsBannerVideoEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BannerVideoEnabled;
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setBannerVideoEnabled_Z;
#pragma warning disable 0169
		static global::System.Delegate GetSetBannerVideoEnabled_ZHandler ()
		{
			if (cb_setBannerVideoEnabled_Z == null)
				cb_setBannerVideoEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBannerVideoEnabled_Z);
			return cb_setBannerVideoEnabled_Z;
		}

		static void n_SetBannerVideoEnabled_Z (IntPtr jnienv, IntPtr native__this, bool bannerVideoEnabled)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BannerVideoEnabled = bannerVideoEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to Java isBannerVideoEnabled and setBannerVideoEnabled; the value is held only on
		/// the Java side.
		/// </summary>
		public virtual unsafe bool BannerVideoEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='isBannerVideoEnabled' and count(parameter)=0]"
			[Register ("isBannerVideoEnabled", "()Z", "GetIsBannerVideoEnabledHandler")]
			get {
				const string __id = "isBannerVideoEnabled.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setBannerVideoEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setBannerVideoEnabled", "(Z)V", "GetSetBannerVideoEnabled_ZHandler")]
			set {
				const string __id = "setBannerVideoEnabled.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden ClickThroughAction getter; _L marks an
		/// object reference return.
		/// </summary>
		static global::System.Delegate cb_getClickThroughAction;
#pragma warning disable 0169
		static global::System.Delegate GetGetClickThroughActionHandler ()
		{
			if (cb_getClickThroughAction == null)
				cb_getClickThroughAction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClickThroughAction);
			return cb_getClickThroughAction;
		}

		static IntPtr n_GetClickThroughAction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed ANClickThroughAction into a local JNI reference for the Java
			// caller; a null property gives a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.ClickThroughAction);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setter path; the long suffix spells out the parameter type so
		/// overloads with other parameter types would not collide.
		/// </summary>
		static global::System.Delegate cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_;
#pragma warning disable 0169
		static global::System.Delegate GetSetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_Handler ()
		{
			if (cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_ == null)
				cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_);
			return cb_setClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_;
		}

		/// <summary>
		/// Converts the incoming Java reference to its managed wrapper before calling the setter,
		/// so the override receives a managed object, not a raw handle.
		/// </summary>
		static void n_SetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clickThroughAction)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the caller's reference alone; the lookup returns an existing
			// peer or a new wrapper for that Java object, and null for a zero handle.
			global::Com.Briritro.Opensdk.ANClickThroughAction clickThroughAction = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ANClickThroughAction> (native_clickThroughAction, JniHandleOwnership.DoNotTransfer);
			__this.ClickThroughAction = clickThroughAction;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java getClickThroughAction and setClickThroughAction, which take a
		/// com/briritro/opensdk/ANClickThroughAction object.
		/// </summary>
		public virtual unsafe global::Com.Briritro.Opensdk.ANClickThroughAction ClickThroughAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getClickThroughAction' and count(parameter)=0]"
			[Register ("getClickThroughAction", "()Lcom/briritro/opensdk/ANClickThroughAction;", "GetGetClickThroughActionHandler")]
			get {
				const string __id = "getClickThroughAction.()Lcom/briritro/opensdk/ANClickThroughAction;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over the returned local reference, so
					// nothing needs freeing here; a null Java result yields null.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ANClickThroughAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setClickThroughAction' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ANClickThroughAction']]"
			[Register ("setClickThroughAction", "(Lcom/briritro/opensdk/ANClickThroughAction;)V", "GetSetClickThroughAction_Lcom_briritro_opensdk_ANClickThroughAction_Handler")]
			set {
				const string __id = "setClickThroughAction.(Lcom/briritro/opensdk/ANClickThroughAction;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent as a zero handle; otherwise the Handle of the managed wrapper
					// is passed without creating a new reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the call ends, because only its raw handle sits
					// in the argument slot.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden Context getter.
		/// </summary>
		static global::System.Delegate cb_getContext;
#pragma warning disable 0169
		static global::System.Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContext);
			return cb_getContext;
		}

		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Context to Java as a fresh local reference, or a zero handle
			// when it is null.
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setContext_Landroid_content_Context_;
#pragma warning disable 0169
		static global::System.Delegate GetSetContext_Landroid_content_Context_Handler ()
		{
			if (cb_setContext_Landroid_content_Context_ == null)
				cb_setContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContext_Landroid_content_Context_);
			return cb_setContext_Landroid_content_Context_;
		}

		static void n_SetContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the Java Context handle to a managed Context without taking ownership of
			// the caller's reference.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.Context = context;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and replaces the Context on the Java object; the constructor also passes one in,
		/// so this setter can swap it afterwards.
		/// </summary>
		public virtual unsafe global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				const string __id = "getContext.()Landroid/content/Context;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned reference is adopted by the Context wrapper, so no
					// DeleteLocalRef follows.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("setContext", "(Landroid/content/Context;)V", "GetSetContext_Landroid_content_Context_Handler")]
			set {
				const string __id = "setContext.(Landroid/content/Context;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Same null-to-zero handling as the constructor's Context argument.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden CustomKeywords getter; there is no setter path because
		/// the property is read-only.
		/// </summary>
		static global::System.Delegate cb_getCustomKeywords;
#pragma warning disable 0169
		static global::System.Delegate GetGetCustomKeywordsHandler ()
		{
			if (cb_getCustomKeywords == null)
				cb_getCustomKeywords = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomKeywords);
			return cb_getCustomKeywords;
		}

		static IntPtr n_GetCustomKeywords (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list of Pair into a local Java list reference for the caller.
			return global::Android.Runtime.JavaList<global::Android.Util.Pair>.ToLocalJniHandle (__this.CustomKeywords);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only view of keyword pairs from Java getCustomKeywords, whose signature returns
		/// java.util.ArrayList; entries are changed through AddCustomKeywords, RemoveCustomKeyword
		/// and ClearCustomKeywords.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Android.Util.Pair> CustomKeywords {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getCustomKeywords' and count(parameter)=0]"
			[Register ("getCustomKeywords", "()Ljava/util/ArrayList;", "GetGetCustomKeywordsHandler")]
			get {
				const string __id = "getCustomKeywords.()Ljava/util/ArrayList;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Java list as an IList of Pair, taking over the local
					// reference; a null Java list comes back as null.
					return global::Android.Runtime.JavaList<global::Android.Util.Pair>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden ExternalUid getter.
		/// </summary>
		static global::System.Delegate cb_getExternalUid;
#pragma warning disable 0169
		static global::System.Delegate GetGetExternalUidHandler ()
		{
			if (cb_getExternalUid == null)
				cb_getExternalUid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExternalUid);
			return cb_getExternalUid;
		}

		static IntPtr n_GetExternalUid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Like the Age path, returns a new Java string for the managed value, or a zero handle
			// for null.
			return JNIEnv.NewString (__this.ExternalUid);
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setExternalUid_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetSetExternalUid_Ljava_lang_String_Handler ()
		{
			if (cb_setExternalUid_Ljava_lang_String_ == null)
				cb_setExternalUid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExternalUid_Ljava_lang_String_);
			return cb_setExternalUid_Ljava_lang_String_;
		}

		static void n_SetExternalUid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_externalUid)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the caller's Java string into a .NET string without freeing the caller's
			// reference.
			string externalUid = JNIEnv.GetString (native_externalUid, JniHandleOwnership.DoNotTransfer);
			__this.ExternalUid = externalUid;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java getExternalUid and setExternalUid; both use java.lang.String.
		/// </summary>
		public virtual unsafe string ExternalUid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getExternalUid' and count(parameter)=0]"
			[Register ("getExternalUid", "()Ljava/lang/String;", "GetGetExternalUidHandler")]
			get {
				const string __id = "getExternalUid.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setExternalUid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setExternalUid", "(Ljava/lang/String;)V", "GetSetExternalUid_Ljava_lang_String_Handler")]
			set {
				const string __id = "setExternalUid.(Ljava/lang/String;)V";
				// Local Java copy of the new value, released in the finally below once
				// setExternalUid returns or throws.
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
		/// Delegate cache for an overridden Gender getter.
		/// </summary>
		static global::System.Delegate cb_getGender;
#pragma warning disable 0169
		static global::System.Delegate GetGetGenderHandler ()
		{
			if (cb_getGender == null)
				cb_getGender = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGender);
			return cb_getGender;
		}

		static IntPtr n_GetGender (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed GENDER wrapper to a local JNI reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.Gender);
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_;
#pragma warning disable 0169
		static global::System.Delegate GetSetGender_Lcom_briritro_opensdk_AdView_GENDER_Handler ()
		{
			if (cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_ == null)
				cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGender_Lcom_briritro_opensdk_AdView_GENDER_);
			return cb_setGender_Lcom_briritro_opensdk_AdView_GENDER_;
		}

		/// <summary>
		/// Setter entry point from Java; the argument is a Java enum object, so it arrives as a
		/// reference rather than a number.
		/// </summary>
		static void n_SetGender_Lcom_briritro_opensdk_AdView_GENDER_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gender)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gets the managed wrapper for the Java GENDER constant; DoNotTransfer leaves the
			// caller's reference intact.
			global::Com.Briritro.Opensdk.AdView.GENDER gender = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdView.GENDER> (native_gender, JniHandleOwnership.DoNotTransfer);
			__this.Gender = gender;
		}
#pragma warning restore 0169

		/// <summary>
		/// In the JNI signature the type appears as "com/briritro/opensdk/AdView$GENDER": the $
		/// marks GENDER as a type nested in AdView, matching the managed AdView.GENDER.
		/// </summary>
		public virtual unsafe global::Com.Briritro.Opensdk.AdView.GENDER Gender {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getGender' and count(parameter)=0]"
			[Register ("getGender", "()Lcom/briritro/opensdk/AdView$GENDER;", "GetGetGenderHandler")]
			get {
				// The "$" form in this key must stay exactly as in the Java class; changing it to
				// a dot would make the method lookup fail.
				const string __id = "getGender.()Lcom/briritro/opensdk/AdView$GENDER;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdView.GENDER> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setGender' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdView.GENDER']]"
			[Register ("setGender", "(Lcom/briritro/opensdk/AdView$GENDER;)V", "GetSetGender_Lcom_briritro_opensdk_AdView_GENDER_Handler")]
			set {
				const string __id = "setGender.(Lcom/briritro/opensdk/AdView$GENDER;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Sends the enum constant's handle, or zero for null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden InvCode getter; the property has no setter of its own.
		/// </summary>
		static global::System.Delegate cb_getInvCode;
#pragma warning disable 0169
		static global::System.Delegate GetGetInvCodeHandler ()
		{
			if (cb_getInvCode == null)
				cb_getInvCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInvCode);
			return cb_getInvCode;
		}

		static IntPtr n_GetInvCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the overridden InvCode as a new Java string.
			return JNIEnv.NewString (__this.InvCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only on this wrapper; the Java object receives it together with the member id
		/// through SetInventoryCodeAndMemberID.
		/// </summary>
		public virtual unsafe string InvCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getInvCode' and count(parameter)=0]"
			[Register ("getInvCode", "()Ljava/lang/String;", "GetGetInvCodeHandler")]
			get {
				const string __id = "getInvCode.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden IsReadyForRequest getter.
		/// </summary>
		static global::System.Delegate cb_isReadyForRequest;
#pragma warning disable 0169
		static global::System.Delegate GetIsReadyForRequestHandler ()
		{
			if (cb_isReadyForRequest == null)
				cb_isReadyForRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReadyForRequest);
			return cb_isReadyForRequest;
		}

		static bool n_IsReadyForRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's answer to the Java caller as a plain boolean.
			return __this.IsReadyForRequest;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only; the decision is made by Java isReadyForRequest from whatever state the Java
		/// object holds.
		/// </summary>
		public virtual unsafe bool IsReadyForRequest {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='isReadyForRequest' and count(parameter)=0]"
			[Register ("isReadyForRequest", "()Z", "GetIsReadyForRequestHandler")]
			get {
				const string __id = "isReadyForRequest.()Z";
				try {
					// Virtual call, so a Java subclass override of isReadyForRequest is used if
					// present.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden LoadsInBackground getter.
		/// </summary>
		static global::System.Delegate cb_getLoadsInBackground;
#pragma warning disable 0169
		static global::System.Delegate GetGetLoadsInBackgroundHandler ()
		{
			if (cb_getLoadsInBackground == null)
				cb_getLoadsInBackground = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetLoadsInBackground);
			return cb_getLoadsInBackground;
		}

		static bool n_GetLoadsInBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoadsInBackground;
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setLoadsInBackground_Z;
#pragma warning disable 0169
		static global::System.Delegate GetSetLoadsInBackground_ZHandler ()
		{
			if (cb_setLoadsInBackground_Z == null)
				cb_setLoadsInBackground_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLoadsInBackground_Z);
			return cb_setLoadsInBackground_Z;
		}

		/// <summary>
		/// The parameter name differs from the property name, but the value is passed straight into
		/// the LoadsInBackground setter.
		/// </summary>
		static void n_SetLoadsInBackground_Z (IntPtr jnienv, IntPtr native__this, bool doesLoadingInBackground)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadsInBackground = doesLoadingInBackground;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to Java getLoadsInBackground and setLoadsInBackground, both boolean.
		/// </summary>
		public virtual unsafe bool LoadsInBackground {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getLoadsInBackground' and count(parameter)=0]"
			[Register ("getLoadsInBackground", "()Z", "GetGetLoadsInBackgroundHandler")]
			get {
				const string __id = "getLoadsInBackground.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setLoadsInBackground' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLoadsInBackground", "(Z)V", "GetSetLoadsInBackground_ZHandler")]
			set {
				const string __id = "setLoadsInBackground.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden MediaType getter.
		/// </summary>
		static global::System.Delegate cb_getMediaType;
#pragma warning disable 0169
		static global::System.Delegate GetGetMediaTypeHandler ()
		{
			if (cb_getMediaType == null)
				cb_getMediaType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaType);
			return cb_getMediaType;
		}

		static IntPtr n_GetMediaType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed MediaType as a local JNI reference, or zero for null.
			return JNIEnv.ToLocalJniHandle (__this.MediaType);
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setMediaType_Lcom_briritro_opensdk_MediaType_;
#pragma warning disable 0169
		static global::System.Delegate GetSetMediaType_Lcom_briritro_opensdk_MediaType_Handler ()
		{
			if (cb_setMediaType_Lcom_briritro_opensdk_MediaType_ == null)
				cb_setMediaType_Lcom_briritro_opensdk_MediaType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMediaType_Lcom_briritro_opensdk_MediaType_);
			return cb_setMediaType_Lcom_briritro_opensdk_MediaType_;
		}

		static void n_SetMediaType_Lcom_briritro_opensdk_MediaType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mediaType)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's MediaType reference without taking ownership.
			global::Com.Briritro.Opensdk.MediaType mediaType = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.MediaType> (native_mediaType, JniHandleOwnership.DoNotTransfer);
			__this.MediaType = mediaType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java getMediaType and setMediaType, which take a
		/// com/briritro/opensdk/MediaType object.
		/// </summary>
		public virtual unsafe global::Com.Briritro.Opensdk.MediaType MediaType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getMediaType' and count(parameter)=0]"
			[Register ("getMediaType", "()Lcom/briritro/opensdk/MediaType;", "GetGetMediaTypeHandler")]
			get {
				const string __id = "getMediaType.()Lcom/briritro/opensdk/MediaType;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.MediaType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setMediaType' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.MediaType']]"
			[Register ("setMediaType", "(Lcom/briritro/opensdk/MediaType;)V", "GetSetMediaType_Lcom_briritro_opensdk_MediaType_Handler")]
			set {
				const string __id = "setMediaType.(Lcom/briritro/opensdk/MediaType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden MemberID getter; _I marks an int return.
		/// </summary>
		static global::System.Delegate cb_getMemberID;
#pragma warning disable 0169
		static global::System.Delegate GetGetMemberIDHandler ()
		{
			if (cb_getMemberID == null)
				cb_getMemberID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMemberID);
			return cb_getMemberID;
		}

		/// <summary>
		/// Returns a JNI int directly; no reference handling.
		/// </summary>
		static int n_GetMemberID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MemberID;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only; set together with InvCode via SetInventoryCodeAndMemberID.
		/// </summary>
		public virtual unsafe int MemberID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getMemberID' and count(parameter)=0]"
			[Register ("getMemberID", "()I", "GetGetMemberIDHandler")]
			get {
				const string __id = "getMemberID.()I";
				try {
					// Signature "()I" selects the int-returning call, so the result is an int with
					// no conversion step.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the deprecated OpensNativeBrowser getter path.
		/// </summary>
		static global::System.Delegate cb_getOpensNativeBrowser;
#pragma warning disable 0169, 0618
		[global::System.ObsoleteAttribute]
		static global::System.Delegate GetGetOpensNativeBrowserHandler ()
		{
			if (cb_getOpensNativeBrowser == null)
				cb_getOpensNativeBrowser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetOpensNativeBrowser);
			return cb_getOpensNativeBrowser;
		}

		[global::System.ObsoleteAttribute]
		static bool n_GetOpensNativeBrowser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OpensNativeBrowser;
		}
#pragma warning restore 0169, 0618

		/// <summary>
		/// Delegate cache for the deprecated setter path.
		/// </summary>
		static global::System.Delegate cb_setOpensNativeBrowser_Z;
#pragma warning disable 0169, 0618
		[global::System.ObsoleteAttribute]
		static global::System.Delegate GetSetOpensNativeBrowser_ZHandler ()
		{
			if (cb_setOpensNativeBrowser_Z == null)
				cb_setOpensNativeBrowser_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOpensNativeBrowser_Z);
			return cb_setOpensNativeBrowser_Z;
		}

		[global::System.ObsoleteAttribute]
		static void n_SetOpensNativeBrowser_Z (IntPtr jnienv, IntPtr native__this, bool opensNativeBrowser)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpensNativeBrowser = opensNativeBrowser;
		}
#pragma warning restore 0169, 0618

		/// <summary>
		/// Marked obsolete with the message "deprecated", so callers get warning CS0618; it still
		/// forwards to Java getOpensNativeBrowser and setOpensNativeBrowser.
		/// </summary>
		[global::System.ObsoleteAttribute ("deprecated")]
		public virtual unsafe bool OpensNativeBrowser {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getOpensNativeBrowser' and count(parameter)=0]"
			[Register ("getOpensNativeBrowser", "()Z", "GetGetOpensNativeBrowserHandler")]
			get {
				const string __id = "getOpensNativeBrowser.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setOpensNativeBrowser' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setOpensNativeBrowser", "(Z)V", "GetSetOpensNativeBrowser_ZHandler")]
			set {
				const string __id = "setOpensNativeBrowser.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden Orientation getter.
		/// </summary>
		static global::System.Delegate cb_getOrientation;
#pragma warning disable 0169
		static global::System.Delegate GetGetOrientationHandler ()
		{
			if (cb_getOrientation == null)
				cb_getOrientation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOrientation);
			return cb_getOrientation;
		}

		static IntPtr n_GetOrientation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the overridden Orientation as a new Java string, or a zero handle for null.
			return JNIEnv.NewString (__this.Orientation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only string from Java getOrientation; the wrapper offers no way to set it.
		/// </summary>
		public virtual unsafe string Orientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getOrientation' and count(parameter)=0]"
			[Register ("getOrientation", "()Ljava/lang/String;", "GetGetOrientationHandler")]
			get {
				const string __id = "getOrientation.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden PlacementID getter.
		/// </summary>
		static global::System.Delegate cb_getPlacementID;
#pragma warning disable 0169
		static global::System.Delegate GetGetPlacementIDHandler ()
		{
			if (cb_getPlacementID == null)
				cb_getPlacementID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPlacementID);
			return cb_getPlacementID;
		}

		static IntPtr n_GetPlacementID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// New Java string for the managed PlacementID, handed back to Java.
			return JNIEnv.NewString (__this.PlacementID);
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setPlacementID_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetSetPlacementID_Ljava_lang_String_Handler ()
		{
			if (cb_setPlacementID_Ljava_lang_String_ == null)
				cb_setPlacementID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPlacementID_Ljava_lang_String_);
			return cb_setPlacementID_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the caller's string and forwards it to the PlacementID setter.
		/// </summary>
		static void n_SetPlacementID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placementID)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string placementID = JNIEnv.GetString (native_placementID, JniHandleOwnership.DoNotTransfer);
			__this.PlacementID = placementID;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java getPlacementID and setPlacementID, both with java.lang.String.
		/// </summary>
		public virtual unsafe string PlacementID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getPlacementID' and count(parameter)=0]"
			[Register ("getPlacementID", "()Ljava/lang/String;", "GetGetPlacementIDHandler")]
			get {
				const string __id = "getPlacementID.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setPlacementID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPlacementID", "(Ljava/lang/String;)V", "GetSetPlacementID_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPlacementID.(Ljava/lang/String;)V";
				// Local reference for the new value; null gives a zero handle. Deleted in the
				// finally below.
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
		/// Delegate cache for an overridden PrimarySize getter.
		/// </summary>
		static global::System.Delegate cb_getPrimarySize;
#pragma warning disable 0169
		static global::System.Delegate GetGetPrimarySizeHandler ()
		{
			if (cb_getPrimarySize == null)
				cb_getPrimarySize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrimarySize);
			return cb_getPrimarySize;
		}

		/// <summary>
		/// Returns the managed AdSize as a local JNI reference.
		/// </summary>
		static IntPtr n_GetPrimarySize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PrimarySize);
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setPrimarySize_Lcom_briritro_opensdk_AdSize_;
#pragma warning disable 0169
		static global::System.Delegate GetSetPrimarySize_Lcom_briritro_opensdk_AdSize_Handler ()
		{
			if (cb_setPrimarySize_Lcom_briritro_opensdk_AdSize_ == null)
				cb_setPrimarySize_Lcom_briritro_opensdk_AdSize_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPrimarySize_Lcom_briritro_opensdk_AdSize_);
			return cb_setPrimarySize_Lcom_briritro_opensdk_AdSize_;
		}

		/// <summary>
		/// Setter entry from Java; the AdSize arrives as an object reference.
		/// </summary>
		static void n_SetPrimarySize_Lcom_briritro_opensdk_AdSize_ (IntPtr jnienv, IntPtr native__this, IntPtr native_primarySize)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.AdSize primarySize = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdSize> (native_primarySize, JniHandleOwnership.DoNotTransfer);
			__this.PrimarySize = primarySize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java getPrimarySize and setPrimarySize, which take a
		/// com/briritro/opensdk/AdSize object.
		/// </summary>
		public virtual unsafe global::Com.Briritro.Opensdk.AdSize PrimarySize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getPrimarySize' and count(parameter)=0]"
			[Register ("getPrimarySize", "()Lcom/briritro/opensdk/AdSize;", "GetGetPrimarySizeHandler")]
			get {
				const string __id = "getPrimarySize.()Lcom/briritro/opensdk/AdSize;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdSize> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setPrimarySize' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdSize']]"
			[Register ("setPrimarySize", "(Lcom/briritro/opensdk/AdSize;)V", "GetSetPrimarySize_Lcom_briritro_opensdk_AdSize_Handler")]
			set {
				const string __id = "setPrimarySize.(Lcom/briritro/opensdk/AdSize;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Uses value.Handle without casting to Java.Lang.Object, since the AdSize type
					// exposes Handle directly; null still maps to a zero handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden Reserve getter; _F marks a float return.
		/// </summary>
		static global::System.Delegate cb_getReserve;
#pragma warning disable 0169
		static global::System.Delegate GetGetReserveHandler ()
		{
			if (cb_getReserve == null)
				cb_getReserve = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetReserve);
			return cb_getReserve;
		}

		/// <summary>
		/// Returns a JNI float directly.
		/// </summary>
		static float n_GetReserve (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserve;
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setReserve_F;
#pragma warning disable 0169
		static global::System.Delegate GetSetReserve_FHandler ()
		{
			if (cb_setReserve_F == null)
				cb_setReserve_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetReserve_F);
			return cb_setReserve_F;
		}

		/// <summary>
		/// The float arrives by value and goes straight to the Reserve setter.
		/// </summary>
		static void n_SetReserve_F (IntPtr jnienv, IntPtr native__this, float reserve)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reserve = reserve;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java getReserve and setReserve; the value is a 32-bit float, "F" in the
		/// signature.
		/// </summary>
		public virtual unsafe float Reserve {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getReserve' and count(parameter)=0]"
			[Register ("getReserve", "()F", "GetGetReserveHandler")]
			get {
				const string __id = "getReserve.()F";
				try {
					// The Single call matches the "()F" signature; a mismatched typed call would
					// not match the Java return type.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setReserve' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setReserve", "(F)V", "GetSetReserve_FHandler")]
			set {
				const string __id = "setReserve.(F)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden ShouldServePSAs getter.
		/// </summary>
		static global::System.Delegate cb_getShouldServePSAs;
#pragma warning disable 0169
		static global::System.Delegate GetGetShouldServePSAsHandler ()
		{
			if (cb_getShouldServePSAs == null)
				cb_getShouldServePSAs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetShouldServePSAs);
			return cb_getShouldServePSAs;
		}

		static bool n_GetShouldServePSAs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldServePSAs;
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setShouldServePSAs_Z;
#pragma warning disable 0169
		static global::System.Delegate GetSetShouldServePSAs_ZHandler ()
		{
			if (cb_setShouldServePSAs_Z == null)
				cb_setShouldServePSAs_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShouldServePSAs_Z);
			return cb_setShouldServePSAs_Z;
		}

		/// <summary>
		/// Boolean passed straight to the ShouldServePSAs setter.
		/// </summary>
		static void n_SetShouldServePSAs_Z (IntPtr jnienv, IntPtr native__this, bool shouldServePSAs)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShouldServePSAs = shouldServePSAs;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java getShouldServePSAs and setShouldServePSAs.
		/// </summary>
		public virtual unsafe bool ShouldServePSAs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getShouldServePSAs' and count(parameter)=0]"
			[Register ("getShouldServePSAs", "()Z", "GetGetShouldServePSAsHandler")]
			get {
				const string __id = "getShouldServePSAs.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setShouldServePSAs' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShouldServePSAs", "(Z)V", "GetSetShouldServePSAs_ZHandler")]
			set {
				const string __id = "setShouldServePSAs.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden Sizes getter.
		/// </summary>
		static global::System.Delegate cb_getSizes;
#pragma warning disable 0169
		static global::System.Delegate GetGetSizesHandler ()
		{
			if (cb_getSizes == null)
				cb_getSizes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSizes);
			return cb_getSizes;
		}

		static IntPtr n_GetSizes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed IList of AdSize into a local Java list reference for the
			// caller; a null list gives a zero handle.
			return global::Android.Runtime.JavaList<global::Com.Briritro.Opensdk.AdSize>.ToLocalJniHandle (__this.Sizes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Sizes setter path; the suffix names java.util.ArrayList, the
		/// parameter type in Java.
		/// </summary>
		static global::System.Delegate cb_setSizes_Ljava_util_ArrayList_;
#pragma warning disable 0169
		static global::System.Delegate GetSetSizes_Ljava_util_ArrayList_Handler ()
		{
			if (cb_setSizes_Ljava_util_ArrayList_ == null)
				cb_setSizes_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSizes_Ljava_util_ArrayList_);
			return cb_setSizes_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Setter entry from Java; the list arrives as a single reference.
		/// </summary>
		static void n_SetSizes_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adSizes)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's Java list as an IList of AdSize; DoNotTransfer because the caller
			// still owns the reference.
			global::System.Collections.Generic.IList<global::Com.Briritro.Opensdk.AdSize> adSizes = global::Android.Runtime.JavaList<global::Com.Briritro.Opensdk.AdSize>.FromJniHandle (native_adSizes, JniHandleOwnership.DoNotTransfer);
			__this.Sizes = adSizes;
		}
#pragma warning restore 0169

		/// <summary>
		/// Gets and replaces the ad size list through Java getSizes and setSizes, whose signatures
		/// use java.util.ArrayList.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Briritro.Opensdk.AdSize> Sizes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getSizes' and count(parameter)=0]"
			[Register ("getSizes", "()Ljava/util/ArrayList;", "GetGetSizesHandler")]
			get {
				const string __id = "getSizes.()Ljava/util/ArrayList;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Java list, taking over its local reference; a null result
					// gives null.
					return global::Android.Runtime.JavaList<global::Com.Briritro.Opensdk.AdSize>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setSizes' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
			[Register ("setSizes", "(Ljava/util/ArrayList;)V", "GetSetSizes_Ljava_util_ArrayList_Handler")]
			set {
				const string __id = "setSizes.(Ljava/util/ArrayList;)V";
				// Builds or reuses a Java list handle for value as a local reference that must be
				// freed after the call.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Briritro.Opensdk.AdSize>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local list reference even if setSizes throws.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the call ends, as its Java side was
					// reached only through the raw handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden TargetingParameters getter.
		/// </summary>
		static global::System.Delegate cb_getTargetingParameters;
#pragma warning disable 0169
		static global::System.Delegate GetGetTargetingParametersHandler ()
		{
			if (cb_getTargetingParameters == null)
				cb_getTargetingParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTargetingParameters);
			return cb_getTargetingParameters;
		}

		static IntPtr n_GetTargetingParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed TargetingParameters as a local JNI reference, or zero for null.
			return JNIEnv.ToLocalJniHandle (__this.TargetingParameters);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only; the Java object builds or holds the TargetingParameters and this property
		/// only fetches it.
		/// </summary>
		public virtual unsafe global::Com.Briritro.Opensdk.TargetingParameters TargetingParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getTargetingParameters' and count(parameter)=0]"
			[Register ("getTargetingParameters", "()Lcom/briritro/opensdk/TargetingParameters;", "GetGetTargetingParametersHandler")]
			get {
				const string __id = "getTargetingParameters.()Lcom/briritro/opensdk/TargetingParameters;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned object, taking over the local reference; null maps to
					// null.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.TargetingParameters> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden VideoAdMaxDuration getter.
		/// </summary>
		static global::System.Delegate cb_getVideoAdMaxDuration;
#pragma warning disable 0169
		static global::System.Delegate GetGetVideoAdMaxDurationHandler ()
		{
			if (cb_getVideoAdMaxDuration == null)
				cb_getVideoAdMaxDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVideoAdMaxDuration);
			return cb_getVideoAdMaxDuration;
		}

		static int n_GetVideoAdMaxDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VideoAdMaxDuration;
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setVideoAdMaxDuration_I;
#pragma warning disable 0169
		static global::System.Delegate GetSetVideoAdMaxDuration_IHandler ()
		{
			if (cb_setVideoAdMaxDuration_I == null)
				cb_setVideoAdMaxDuration_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVideoAdMaxDuration_I);
			return cb_setVideoAdMaxDuration_I;
		}

		/// <summary>
		/// The int arrives by value and goes straight to the VideoAdMaxDuration setter.
		/// </summary>
		static void n_SetVideoAdMaxDuration_I (IntPtr jnienv, IntPtr native__this, int maxDuration)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VideoAdMaxDuration = maxDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java getVideoAdMaxDuration and setVideoAdMaxDuration; any range check is
		/// left to Java.
		/// </summary>
		public virtual unsafe int VideoAdMaxDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getVideoAdMaxDuration' and count(parameter)=0]"
			[Register ("getVideoAdMaxDuration", "()I", "GetGetVideoAdMaxDurationHandler")]
			get {
				const string __id = "getVideoAdMaxDuration.()I";
				try {
					// Int result from the "()I" signature, returned unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setVideoAdMaxDuration' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setVideoAdMaxDuration", "(I)V", "GetSetVideoAdMaxDuration_IHandler")]
			set {
				const string __id = "setVideoAdMaxDuration.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for an overridden VideoAdMinDuration getter.
		/// </summary>
		static global::System.Delegate cb_getVideoAdMinDuration;
#pragma warning disable 0169
		static global::System.Delegate GetGetVideoAdMinDurationHandler ()
		{
			if (cb_getVideoAdMinDuration == null)
				cb_getVideoAdMinDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVideoAdMinDuration);
			return cb_getVideoAdMinDuration;
		}

		static int n_GetVideoAdMinDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VideoAdMinDuration;
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setVideoAdMinDuration_I;
#pragma warning disable 0169
		static global::System.Delegate GetSetVideoAdMinDuration_IHandler ()
		{
			if (cb_setVideoAdMinDuration_I == null)
				cb_setVideoAdMinDuration_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVideoAdMinDuration_I);
			return cb_setVideoAdMinDuration_I;
		}

		static void n_SetVideoAdMinDuration_I (IntPtr jnienv, IntPtr native__this, int minDuration)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VideoAdMinDuration = minDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java getVideoAdMinDuration and setVideoAdMinDuration; this wrapper does not
		/// check it against VideoAdMaxDuration.
		/// </summary>
		public virtual unsafe int VideoAdMinDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='getVideoAdMinDuration' and count(parameter)=0]"
			[Register ("getVideoAdMinDuration", "()I", "GetGetVideoAdMinDurationHandler")]
			get {
				const string __id = "getVideoAdMinDuration.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setVideoAdMinDuration' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setVideoAdMinDuration", "(I)V", "GetSetVideoAdMinDuration_IHandler")]
			set {
				const string __id = "setVideoAdMinDuration.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the AddCustomKeywords override path; _PPLL_V marks two object
		/// arguments and no return value.
		/// </summary>
		static global::System.Delegate cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetAddCustomKeywords_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddCustomKeywords_Ljava_lang_String_Ljava_lang_String_);
			return cb_addCustomKeywords_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes key and value as two string references; both are converted before the
		/// managed method runs.
		/// </summary>
		static void n_AddCustomKeywords_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// The conversion copies the string without freeing native_value, which stays owned by
			// the Java caller.
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.AddCustomKeywords (key, value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='addCustomKeywords' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addCustomKeywords", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddCustomKeywords_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddCustomKeywords (string key, string value)
		{
			// Signature "(Ljava/lang/String;Ljava/lang/String;)V": two String arguments, key
			// first, then value.
			const string __id = "addCustomKeywords.(Ljava/lang/String;Ljava/lang/String;)V";
			// Both strings get local references here; each is null-safe, with null sent as a zero
			// handle.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// Two slots in parameter order: slot 0 holds the key and slot 1 the value;
				// swapping them would store a pair with key and value reversed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both local references are released even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Delegate cache for the ClearCustomKeywords override path; _PP_V means no arguments
		/// beyond the environment and the target object.
		/// </summary>
		static global::System.Delegate cb_clearCustomKeywords;
#pragma warning disable 0169
		static global::System.Delegate GetClearCustomKeywordsHandler ()
		{
			if (cb_clearCustomKeywords == null)
				cb_clearCustomKeywords = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearCustomKeywords);
			return cb_clearCustomKeywords;
		}

		/// <summary>
		/// Lets Java reach a managed override of ClearCustomKeywords.
		/// </summary>
		static void n_ClearCustomKeywords (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearCustomKeywords ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='clearCustomKeywords' and count(parameter)=0]"
		[Register ("clearCustomKeywords", "()V", "GetClearCustomKeywordsHandler")]
		public virtual unsafe void ClearCustomKeywords ()
		{
			// Signature "()V": no arguments, no result, so no argument slots are allocated.
			const string __id = "clearCustomKeywords.()V";
			try {
				// After this returns, CustomKeywords reads whatever list Java getCustomKeywords
				// then reports.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the RemoveCustomKeyword override path.
		/// </summary>
		static global::System.Delegate cb_removeCustomKeyword_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetRemoveCustomKeyword_Ljava_lang_String_Handler ()
		{
			if (cb_removeCustomKeyword_Ljava_lang_String_ == null)
				cb_removeCustomKeyword_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveCustomKeyword_Ljava_lang_String_);
			return cb_removeCustomKeyword_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the key and calls the possibly overridden managed RemoveCustomKeyword.
		/// </summary>
		static void n_RemoveCustomKeyword_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.RemoveCustomKeyword (key);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='removeCustomKeyword' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeCustomKeyword", "(Ljava/lang/String;)V", "GetRemoveCustomKeyword_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveCustomKeyword (string key)
		{
			// Signature "(Ljava/lang/String;)V": a single String key.
			const string __id = "removeCustomKeyword.(Ljava/lang/String;)V";
			// Local reference for the key, freed in the finally; a null key is sent as Java null.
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
		/// Delegate cache for the combined setter path; _PPIL_V marks an int, then an object, then
		/// no result.
		/// </summary>
		static global::System.Delegate cb_setInventoryCodeAndMemberID_ILjava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetSetInventoryCodeAndMemberID_ILjava_lang_String_Handler ()
		{
			if (cb_setInventoryCodeAndMemberID_ILjava_lang_String_ == null)
				cb_setInventoryCodeAndMemberID_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_SetInventoryCodeAndMemberID_ILjava_lang_String_);
			return cb_setInventoryCodeAndMemberID_ILjava_lang_String_;
		}

		/// <summary>
		/// Java passes the member id as a plain int and the code as a string reference, in that
		/// order.
		/// </summary>
		static void n_SetInventoryCodeAndMemberID_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int memberId, IntPtr native_invCode)
		{
			global::Com.Briritro.Opensdk.UT.UTRequestParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the string needs conversion; memberId is used as received.
			string invCode = JNIEnv.GetString (native_invCode, JniHandleOwnership.DoNotTransfer);
			__this.SetInventoryCodeAndMemberID (memberId, invCode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTRequestParameters']/method[@name='setInventoryCodeAndMemberID' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("setInventoryCodeAndMemberID", "(ILjava/lang/String;)V", "GetSetInventoryCodeAndMemberID_ILjava_lang_String_Handler")]
		public virtual unsafe void SetInventoryCodeAndMemberID (int memberId, string invCode)
		{
			const string __id = "setInventoryCodeAndMemberID.(ILjava/lang/String;)V";
			// Only invCode needs a local reference; a null code is sent as a zero handle.
			IntPtr native_invCode = JNIEnv.NewString (invCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The int goes into the slot by value, so the finally block frees only the string
				// reference.
				__args [0] = new JniArgumentValue (memberId);
				__args [1] = new JniArgumentValue (native_invCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the code's local reference whether or not setInventoryCodeAndMemberID
				// throws.
				JNIEnv.DeleteLocalRef (native_invCode);
			}
		}
	}
}
