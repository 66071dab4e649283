/*
 * Connects two Java ad-view interfaces to managed code in both directions. Each invoker wraps a
 * Java object handle: in its constructor it checks that the handle is an instance of the
 * interface, then keeps a global reference to the object's concrete class. Managed calls such as
 * Destroy or RequestAd look up a JNI method ID against that class on first use, cache it per
 * instance, and call into Java. The static n_ methods handle the reverse direction: a Java call is
 * routed through a cached delegate, the managed peer is looked up, and the matching interface
 * method runs. Dispose releases the class reference, so no method should be called after it.
 */
using System;
using Android.Runtime;

namespace Com.Briritro.Opensdk {

	[global::Android.Runtime.Register ("com/briritro/opensdk/MediatedAdView", DoNotGenerateAcw=true)]
	internal partial class IMediatedAdViewInvoker : global::Java.Lang.Object, global::Com.Briritro.Opensdk.IMediatedAdView {

		/// <summary>
		/// Member table keyed by the Java interface name, shared by every instance of this invoker;
		/// java_class_ref and JniPeerMembers both read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/briritro/opensdk/MediatedAdView", typeof (IMediatedAdViewInvoker));

		/// <summary>
		/// The interface's Java class, as opposed to the per-instance class_ref. Only Validate uses
		/// it, to test the incoming handle before the base constructor runs.
		/// </summary>
		static global::System.IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Per-instance class reference, so it reads as zero once Dispose has run.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, owned by this
		/// instance. Every method-ID lookup below resolves against it, so methods are found on the
		/// actual implementing class rather than on the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>Creates a Java.Lang.Object instance from the Android runtime object reference.</summary>
		/// <param name="handle">Reference to an Android runtime instance.</param>
		/// <param name="transfer">How to transfer ownership of the reference.</param>
		/// <returns>The managed type associated with the runtime class.</returns>

		public static new global::Com.Briritro.Opensdk.IMediatedAdView GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// Passes straight through to the runtime lookup; transfer decides whether the returned
			// wrapper takes over the caller's reference.
			return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IMediatedAdView> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a mismatched handle throws before the
		/// wrapper takes ownership of it. For example, a handle to a java.lang.String object
		/// produces "Unable to convert instance of type 'java.lang.String' to type
		/// 'com.briritro.opensdk.MediatedAdView'."
		/// </summary>
		static global::System.IntPtr Validate (global::System.IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						"com.briritro.opensdk.MediatedAdView"));
			}

			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the zeroing below make repeated Dispose calls delete the global
			// reference only once; the base class is disposed last because the reference must be
			// released while the runtime still tracks this peer.
			if (class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>Constructs an instance of com.briritro.opensdk.MediatedAdView for the <see cref="global::Com.Briritro.Opensdk.IMediatedAdView" /> managed type wrapper.</summary>

		public IMediatedAdViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so later calls can use it, and the local
			// one is deleted so it does not use up the local reference table.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of destroy, created on first request and then reused.
		/// </summary>
		static global::System.Delegate cb_destroy;
#pragma warning disable 0169
		static global::System.Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Entry point when Java invokes destroy. DoNotTransfer is used because the reference
		/// belongs to the JNI caller. The call then goes to whatever managed object implements the
		/// interface.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.IMediatedAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IMediatedAdView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID, zero until the first Destroy call on this instance; it is tied to
		/// class_ref and is not shared between instances.
		/// </summary>
		IntPtr id_destroy;
		/// <summary>
		/// "()V" is the JNI signature for no arguments and a void result; the lookup happens once
		/// and every later call reuses the ID.
		/// </summary>
		unsafe public void Destroy ()
		{
			if (id_destroy == IntPtr.Zero)
				id_destroy = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_destroy);
		}

		/// <summary>
		/// Same lazy delegate cache as cb_destroy, for onDestroy.
		/// </summary>
		static global::System.Delegate cb_onDestroy;
#pragma warning disable 0169
		static global::System.Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDestroy);
			return cb_onDestroy;
		}

		/// <summary>
		/// Java-to-managed path for onDestroy; it follows the same lookup and dispatch as
		/// n_Destroy.
		/// </summary>
		static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.IMediatedAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IMediatedAdView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDestroy ();
		}
#pragma warning restore 0169

		IntPtr id_onDestroy;
		/// <summary>
		/// Calls onDestroy, a separate Java method from destroy, with its own cached ID.
		/// </summary>
		unsafe public void OnDestroy ()
		{
			if (id_onDestroy == IntPtr.Zero)
				id_onDestroy = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onDestroy", "()V");
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onDestroy);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed onPause path.
		/// </summary>
		static global::System.Delegate cb_onPause;
#pragma warning disable 0169
		static global::System.Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPause);
			return cb_onPause;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership and forwards the pause.
		/// </summary>
		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.IMediatedAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IMediatedAdView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnPause ();
		}
#pragma warning restore 0169

		IntPtr id_onPause;
		/// <summary>
		/// Looks up onPause once per instance against class_ref, then calls it with no arguments.
		/// </summary>
		unsafe public void OnPause ()
		{
			if (id_onPause == IntPtr.Zero)
				id_onPause = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onPause", "()V");
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onPause);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed onResume path.
		/// </summary>
		static global::System.Delegate cb_onResume;
#pragma warning disable 0169
		static global::System.Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnResume);
			return cb_onResume;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership and forwards the resume.
		/// </summary>
		static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.IMediatedAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IMediatedAdView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnResume ();
		}
#pragma warning restore 0169

		IntPtr id_onResume;
		/// <summary>
		/// Looks up onResume once per instance against class_ref, then calls it with no arguments.
		/// </summary>
		unsafe public void OnResume ()
		{
			if (id_onResume == IntPtr.Zero)
				id_onResume = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onResume", "()V");
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onResume);
		}

	}

	[global::Android.Runtime.Register ("com/briritro/opensdk/MediatedBannerAdView", DoNotGenerateAcw=true)]
	internal partial class IMediatedBannerAdViewInvoker : global::Java.Lang.Object, global::Com.Briritro.Opensdk.IMediatedBannerAdView {

		/// <summary>
		/// Separate member table for the banner interface. It has the same construction, validation
		/// and disposal pattern as the invoker above, with requestAd added.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/briritro/opensdk/MediatedBannerAdView", typeof (IMediatedBannerAdViewInvoker));

		static global::System.IntPtr java_class_ref {
			get {
				// Interface class used only by Validate for this invoker's instance check.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class, released in Dispose and used
		/// for every method-ID lookup in this invoker.
		/// </summary>
		IntPtr class_ref;

		/// <summary>Creates a Java.Lang.Object instance from the Android runtime object reference.</summary>
		/// <param name="handle">Reference to an Android runtime instance.</param>
		/// <param name="transfer">How to transfer ownership of the reference.</param>
		/// <returns>The managed type associated with the runtime class.</returns>

		public static new global::Com.Briritro.Opensdk.IMediatedBannerAdView GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// Passes straight through to the runtime lookup for the banner interface.
			return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IMediatedBannerAdView> (handle, transfer);
		}

		static global::System.IntPtr Validate (global::System.IntPtr handle)
		{
			// An instance that does not implement the banner interface is rejected here with an
			// InvalidCastException naming both types.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						"com.briritro.opensdk.MediatedBannerAdView"));
			}

			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the class reference only once and zeroes it before base disposal.
			if (class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>Constructs an instance of com.briritro.opensdk.MediatedBannerAdView for the <see cref="global::Com.Briritro.Opensdk.IMediatedBannerAdView" /> managed type wrapper.</summary>

		public IMediatedBannerAdViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Same local-to-global promotion as in the first invoker; the local reference is freed
			// immediately.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java calls of requestAd, created on first request.
		/// </summary>
		static global::System.Delegate cb_requestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_;
#pragma warning disable 0169
		static global::System.Delegate GetRequestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_Handler ()
		{
			// The delegate type must match n_RequestAd exactly: env and this handles, four object
			// handles, two ints and one object handle, with a handle returned.
			if (cb_requestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_ == null)
				cb_requestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLIIL_L) n_RequestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_);
			return cb_requestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_;
		}

		/// <summary>
		/// Turns raw JNI arguments into managed ones: object handles become wrappers without taking
		/// ownership, strings are copied into managed strings, and the two ints pass through
		/// unchanged. The implementation's View is then returned to Java as a handle.
		/// </summary>
		static IntPtr n_RequestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, int p5, IntPtr native_p6)
		{
			global::Com.Briritro.Opensdk.IMediatedBannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IMediatedBannerAdView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.MediatedBannerAdViewController p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.MediatedBannerAdViewController> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p1 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p3 = global::Android.Runtime.JNIEnv.GetString (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.TargetingParameters p6 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.TargetingParameters> (native_p6, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a local reference to the returned view, which is what a
			// native method's return value must be.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RequestAd (p0, p1, p2, p3, p4, p5, p6));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for requestAd, zero until the first RequestAd call on this instance.
		/// </summary>
		IntPtr id_requestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_;
		unsafe public global::Android.Views.View RequestAd (global::Com.Briritro.Opensdk.MediatedBannerAdViewController p0, global::Android.App.Activity p1, string p2, string p3, int p4, int p5, global::Com.Briritro.Opensdk.TargetingParameters p6)
		{
			// The Java method takes a controller, an Activity, two strings, two ints and targeting
			// parameters, and returns a View. The signature string is split across two literals
			// only for line length.
			if (id_requestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_ == IntPtr.Zero)
				id_requestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "requestAd", "(Lcom/briritro/opensdk/MediatedBannerAdViewController;Landroid/app/Activity;Ljava/lang/Str" +
						"ing;Ljava/lang/String;IILcom/briritro/opensdk/TargetingParameters;)Landroid/view/View;");
			// Both strings become new Java local references; they are released after the call
			// returns, once Java no longer needs them.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			// Seven argument slots, one per Java parameter. They must stay in the same order as
			// the signature string, or Java would read wrong values.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [7];
			// A null managed argument is passed as a zero handle, which Java receives as null; the
			// same applies to p1 and p6.
			__args [0] = new global::Android.Runtime.JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Android.Runtime.JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new global::Android.Runtime.JValue (native_p2);
			__args [3] = new global::Android.Runtime.JValue (native_p3);
			__args [4] = new global::Android.Runtime.JValue (p4);
			__args [5] = new global::Android.Runtime.JValue (p5);
			__args [6] = new global::Android.Runtime.JValue (p6 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
			// TransferLocalRef lets the returned wrapper take ownership of the local reference
			// that CallObjectMethod produced, so no separate delete is needed for the result.
			global::Android.Views.View __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_requestAd_Lcom_briritro_opensdk_MediatedBannerAdViewController_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_IILcom_briritro_opensdk_TargetingParameters_, __args), JniHandleOwnership.TransferLocalRef);
			// Deleting the string references after the call keeps them from accumulating when
			// RequestAd is called repeatedly on one thread.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed destroy path on banner views.
		/// </summary>
		static global::System.Delegate cb_destroy;
#pragma warning disable 0169
		static global::System.Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Resolves the banner peer without taking ownership and forwards destroy.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.IMediatedBannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IMediatedBannerAdView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
#pragma warning restore 0169

		IntPtr id_destroy;
		/// <summary>
		/// Looks up destroy once per instance against this invoker's class_ref.
		/// </summary>
		unsafe public void Destroy ()
		{
			if (id_destroy == IntPtr.Zero)
				id_destroy = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_destroy);
		}

		/// <summary>
		/// Delegate cache for the banner onDestroy path.
		/// </summary>
		static global::System.Delegate cb_onDestroy;
#pragma warning disable 0169
		static global::System.Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDestroy);
			return cb_onDestroy;
		}

		/// <summary>
		/// Forwards a Java onDestroy call to the managed banner implementation.
		/// </summary>
		static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.IMediatedBannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IMediatedBannerAdView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDestroy ();
		}
#pragma warning restore 0169

		IntPtr id_onDestroy;
		/// <summary>
		/// Calls onDestroy with its own cached ID, distinct from destroy.
		/// </summary>
		unsafe public void OnDestroy ()
		{
			if (id_onDestroy == IntPtr.Zero)
				id_onDestroy = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onDestroy", "()V");
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onDestroy);
		}

		/// <summary>
		/// Delegate cache for the banner onPause path.
		/// </summary>
		static global::System.Delegate cb_onPause;
#pragma warning disable 0169
		static global::System.Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPause);
			return cb_onPause;
		}

		/// <summary>
		/// Forwards a Java onPause call to the managed banner implementation.
		/// </summary>
		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.IMediatedBannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IMediatedBannerAdView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnPause ();
		}
#pragma warning restore 0169

		IntPtr id_onPause;
		/// <summary>
		/// Looks up onPause once per instance and calls it.
		/// </summary>
		unsafe public void OnPause ()
		{
			if (id_onPause == IntPtr.Zero)
				id_onPause = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onPause", "()V");
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onPause);
		}

		/// <summary>
		/// Delegate cache for the banner onResume path.
		/// </summary>
		static global::System.Delegate cb_onResume;
#pragma warning disable 0169
		static global::System.Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnResume);
			return cb_onResume;
		}

		/// <summary>
		/// Forwards a Java onResume call to the managed banner implementation.
		/// </summary>
		static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.IMediatedBannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IMediatedBannerAdView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnResume ();
		}
#pragma warning restore 0169

		IntPtr id_onResume;
		/// <summary>
		/// Looks up onResume once per instance and calls it; like every method here, it requires
		/// class_ref to be set, so it must not be called after Dispose.
		/// </summary>
		unsafe public void OnResume ()
		{
			if (id_onResume == IntPtr.Zero)
				id_onResume = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onResume", "()V");
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onResume);
		}

	}
}
