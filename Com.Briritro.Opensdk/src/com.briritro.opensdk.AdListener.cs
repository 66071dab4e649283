/*
 * Lets managed code call a Java object that implements com.briritro.opensdk.AdListener through the
 * IAdListener interface, and lets Java call back into managed IAdListener implementations. In the
 * managed-to-Java direction, each method looks up its Java method ID once against the wrapped
 * object's runtime class. It then packs its arguments into a stack-allocated JValue array and
 * invokes through JNI. In the Java-to-managed direction, static n_ methods turn raw handles back
 * into managed objects without taking ownership and forward to the interface method; each
 * Get...Handler builds and caches that entry delegate on first request. The constructor must
 * validate the handle and pin a global class reference before any call, and Dispose releases that
 * reference.
 */
using System;
using Android.Runtime;

namespace Com.Briritro.Opensdk {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdListener']"
	[Register ("com/briritro/opensdk/AdListener", DoNotGenerateAcw=true)]
	internal class IAdListenerInvoker : global::Java.Lang.Object, global::Com.Briritro.Opensdk.IAdListener {

		/// <summary>
		/// Shared by every instance: binds the Java class name to this managed type and supplies
		/// the JniPeerType and ManagedPeerType read below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/AdListener", typeof (IAdListenerInvoker));

		/// <summary>
		/// Handle of the AdListener interface class itself, used only by Validate for instance
		/// checks; unlike class_ref, it is not the concrete class of a particular wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose; every method ID below is resolved against it, so it must be nonzero
		/// whenever a call method runs.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete runtime class held in class_ref rather than the interface class
		/// from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for the handle; transfer decides whether that peer takes over
		/// the caller's JNI reference or leaves it with the caller.
		/// </summary>
		public static new global::Com.Briritro.Opensdk.IAdListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IAdListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so a handle whose object is not an AdListener
		/// throws InvalidCastException before any peer is built; a valid handle passes through
		/// unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.briritro.opensdk.AdListener"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted at most once because the field is zeroed right
		/// after, and it is released before base.Dispose gives up the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference that is only valid in the current JNI frame, so
		/// it is promoted to a global one for later calls and the local slot is freed at once.
		/// </summary>
		public IAdListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Entry delegate for Java's one-argument onAdClicked, shared by all instances and built
		/// lazily by the getter below.
		/// </summary>
		static Delegate cb_onAdClicked_Lcom_briritro_opensdk_AdView_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the Java-callable delegate, creating it on the first request; the
		/// _JniMarshal_PPL_V cast fixes its native shape as JNI env, this, one object argument,
		/// void return.
		/// </summary>
		static Delegate GetOnAdClickedOpenBrowserHandler_Lcom_briritro_opensdk_AdView_Handler ()
		{
			if (cb_onAdClicked_Lcom_briritro_opensdk_AdView_ == null)
				cb_onAdClicked_Lcom_briritro_opensdk_AdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdClickedOpenBrowserHandler_Lcom_briritro_opensdk_AdView_);
			return cb_onAdClicked_Lcom_briritro_opensdk_AdView_;
		}

		/// <summary>
		/// Java-to-managed path: both handles are wrapped with DoNotTransfer because the JNI caller
		/// owns those references, and the call goes to whichever managed IAdListener is bound to
		/// native__this.
		/// </summary>
		static void n_OnAdClickedOpenBrowserHandler_Lcom_briritro_opensdk_AdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.IAdListener __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.AdView p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdClickedOpenBrowserHandler (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onAdClicked_Lcom_briritro_opensdk_AdView_;
		/// <summary>
		/// Calls Java onAdClicked(AdView); the JNI signature string is what selects this
		/// one-argument overload rather than the two-argument one used by OnAdClicked.
		/// </summary>
		public unsafe void OnAdClickedOpenBrowserHandler (global::Com.Briritro.Opensdk.AdView p0)
		{
			if (id_onAdClicked_Lcom_briritro_opensdk_AdView_ == IntPtr.Zero)
				id_onAdClicked_Lcom_briritro_opensdk_AdView_ = JNIEnv.GetMethodID (class_ref, "onAdClicked", "(Lcom/briritro/opensdk/AdView;)V");
			// Sized to the argument count and freed on return, so nothing here needs explicit
			// release.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onAdClicked_Lcom_briritro_opensdk_AdView_, __args);
		}

		static Delegate cb_onAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_Handler ()
		{
			if (cb_onAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_ == null)
				cb_onAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_);
			return cb_onAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is copied into a managed string with DoNotTransfer, leaving the caller's
		/// local reference untouched.
		/// </summary>
		static void n_OnAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Briritro.Opensdk.IAdListener __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.AdView p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdView> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnAdClicked (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_;
		/// <summary>
		/// A Java string is created as a local reference because a JValue can only carry a raw
		/// handle, not a managed string.
		/// </summary>
		public unsafe void OnAdClicked (global::Com.Briritro.Opensdk.AdView p0, string p1)
		{
			if (id_onAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_ == IntPtr.Zero)
				id_onAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onAdClicked", "(Lcom/briritro/opensdk/AdView;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_onAdClicked_Lcom_briritro_opensdk_AdView_Ljava_lang_String_, __args);
			// Deleted only after CallVoidMethod returns, since the Java method reads the string
			// during the call.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_onAdCollapsed_Lcom_briritro_opensdk_AdView_;
#pragma warning disable 0169
		static Delegate GetOnAdCollapsed_Lcom_briritro_opensdk_AdView_Handler ()
		{
			if (cb_onAdCollapsed_Lcom_briritro_opensdk_AdView_ == null)
				cb_onAdCollapsed_Lcom_briritro_opensdk_AdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdCollapsed_Lcom_briritro_opensdk_AdView_);
			return cb_onAdCollapsed_Lcom_briritro_opensdk_AdView_;
		}

		/// <summary>
		/// Same entry pattern as the other single-AdView callbacks: wrap without ownership, then
		/// forward to OnAdCollapsed.
		/// </summary>
		static void n_OnAdCollapsed_Lcom_briritro_opensdk_AdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.IAdListener __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.AdView p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdCollapsed (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdCollapsed_Lcom_briritro_opensdk_AdView_;
		/// <summary>
		/// Same lookup-then-call pattern, targeting Java onAdCollapsed(AdView).
		/// </summary>
		public unsafe void OnAdCollapsed (global::Com.Briritro.Opensdk.AdView p0)
		{
			if (id_onAdCollapsed_Lcom_briritro_opensdk_AdView_ == IntPtr.Zero)
				id_onAdCollapsed_Lcom_briritro_opensdk_AdView_ = JNIEnv.GetMethodID (class_ref, "onAdCollapsed", "(Lcom/briritro/opensdk/AdView;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onAdCollapsed_Lcom_briritro_opensdk_AdView_, __args);
		}

		static Delegate cb_onAdExpanded_Lcom_briritro_opensdk_AdView_;
#pragma warning disable 0169
		static Delegate GetOnAdExpanded_Lcom_briritro_opensdk_AdView_Handler ()
		{
			if (cb_onAdExpanded_Lcom_briritro_opensdk_AdView_ == null)
				cb_onAdExpanded_Lcom_briritro_opensdk_AdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdExpanded_Lcom_briritro_opensdk_AdView_);
			return cb_onAdExpanded_Lcom_briritro_opensdk_AdView_;
		}

		static void n_OnAdExpanded_Lcom_briritro_opensdk_AdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.IAdListener __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.AdView p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdExpanded (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdExpanded_Lcom_briritro_opensdk_AdView_;
		/// <summary>
		/// Same lookup-then-call pattern, targeting Java onAdExpanded(AdView).
		/// </summary>
		public unsafe void OnAdExpanded (global::Com.Briritro.Opensdk.AdView p0)
		{
			if (id_onAdExpanded_Lcom_briritro_opensdk_AdView_ == IntPtr.Zero)
				id_onAdExpanded_Lcom_briritro_opensdk_AdView_ = JNIEnv.GetMethodID (class_ref, "onAdExpanded", "(Lcom/briritro/opensdk/AdView;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onAdExpanded_Lcom_briritro_opensdk_AdView_, __args);
		}

		static Delegate cb_onAdLoaded_Lcom_briritro_opensdk_AdView_;
#pragma warning disable 0169
		/// <summary>
		/// The managed name AdLoadedAdView corresponds to Java onAdLoaded(AdView), one of two Java
		/// overloads named onAdLoaded.
		/// </summary>
		static Delegate GetAdLoadedAdView_Lcom_briritro_opensdk_AdView_Handler ()
		{
			if (cb_onAdLoaded_Lcom_briritro_opensdk_AdView_ == null)
				cb_onAdLoaded_Lcom_briritro_opensdk_AdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AdLoadedAdView_Lcom_briritro_opensdk_AdView_);
			return cb_onAdLoaded_Lcom_briritro_opensdk_AdView_;
		}

		static void n_AdLoadedAdView_Lcom_briritro_opensdk_AdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.IAdListener __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.AdView p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AdLoadedAdView (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdLoaded_Lcom_briritro_opensdk_AdView_;
		/// <summary>
		/// Resolves onAdLoaded with the AdView signature; AdLoadedAdNativeAdResponse resolves the
		/// same Java name with the NativeAdResponse signature, and the signature alone tells them
		/// apart.
		/// </summary>
		public unsafe void AdLoadedAdView (global::Com.Briritro.Opensdk.AdView p0)
		{
			if (id_onAdLoaded_Lcom_briritro_opensdk_AdView_ == IntPtr.Zero)
				id_onAdLoaded_Lcom_briritro_opensdk_AdView_ = JNIEnv.GetMethodID (class_ref, "onAdLoaded", "(Lcom/briritro/opensdk/AdView;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onAdLoaded_Lcom_briritro_opensdk_AdView_, __args);
		}

		static Delegate cb_onAdLoaded_Lcom_briritro_opensdk_NativeAdResponse_;
#pragma warning disable 0169
		static Delegate GetAdLoadedAdNativeAdResponse_Lcom_briritro_opensdk_NativeAdResponse_Handler ()
		{
			if (cb_onAdLoaded_Lcom_briritro_opensdk_NativeAdResponse_ == null)
				cb_onAdLoaded_Lcom_briritro_opensdk_NativeAdResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AdLoadedAdNativeAdResponse_Lcom_briritro_opensdk_NativeAdResponse_);
			return cb_onAdLoaded_Lcom_briritro_opensdk_NativeAdResponse_;
		}

		static void n_AdLoadedAdNativeAdResponse_Lcom_briritro_opensdk_NativeAdResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.IAdListener __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as the INativeAdResponse interface rather than as a concrete
			// class.
			global::Com.Briritro.Opensdk.INativeAdResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.INativeAdResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AdLoadedAdNativeAdResponse (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdLoaded_Lcom_briritro_opensdk_NativeAdResponse_;
		/// <summary>
		/// Its cached ID is kept separate from the AdView overload's because the two signatures
		/// resolve to different Java methods.
		/// </summary>
		public unsafe void AdLoadedAdNativeAdResponse (global::Com.Briritro.Opensdk.INativeAdResponse p0)
		{
			if (id_onAdLoaded_Lcom_briritro_opensdk_NativeAdResponse_ == IntPtr.Zero)
				id_onAdLoaded_Lcom_briritro_opensdk_NativeAdResponse_ = JNIEnv.GetMethodID (class_ref, "onAdLoaded", "(Lcom/briritro/opensdk/NativeAdResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onAdLoaded_Lcom_briritro_opensdk_NativeAdResponse_, __args);
		}

		static Delegate cb_onAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_;
#pragma warning disable 0169
		static Delegate GetOnAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_Handler ()
		{
			if (cb_onAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_ == null)
				cb_onAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_);
			return cb_onAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_;
		}

		static void n_OnAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Briritro.Opensdk.IAdListener __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.AdView p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdView> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ResultCode arrives as a Java object handle and is wrapped as a managed peer, not
			// converted to a number.
			global::Com.Briritro.Opensdk.ResultCode p1 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnAdRequestFailed (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_;
		/// <summary>
		/// Both arguments are existing Java objects passed by handle, so no local references are
		/// created here and none need deleting, unlike in OnAdClicked.
		/// </summary>
		public unsafe void OnAdRequestFailed (global::Com.Briritro.Opensdk.AdView p0, global::Com.Briritro.Opensdk.ResultCode p1)
		{
			if (id_onAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_ == IntPtr.Zero)
				id_onAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_ = JNIEnv.GetMethodID (class_ref, "onAdRequestFailed", "(Lcom/briritro/opensdk/AdView;Lcom/briritro/opensdk/ResultCode;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_onAdRequestFailed_Lcom_briritro_opensdk_AdView_Lcom_briritro_opensdk_ResultCode_, __args);
		}
	}
}
