/*
 * Wraps a Java object implementing the NativeAdEventListener interface so managed code can call
 * its three callbacks, and gives Java entry points that forward those callbacks to a managed
 * implementation. The constructor validates the handle against the interface class and keeps a
 * global reference to the object's runtime class. Each call looks up its method ID on that class
 * once per instance, then calls through JNI. The static n_ methods convert incoming JNI handles
 * and strings to managed values before forwarding. Dispose frees the class reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='NativeAdEventListener']"
	[Register ("com/briritro/opensdk/NativeAdEventListener", DoNotGenerateAcw=true)]
	internal class INativeAdEventListenerInvoker : global::Java.Lang.Object, INativeAdEventListener {

		/// <summary>
		/// Binding data for the interface type; only Validate uses its class handle, to check
		/// incoming handles.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/NativeAdEventListener", typeof (INativeAdEventListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnitrim only applies to framework Android.jar which has its own copy of this file. " + 
		    "This copy is used for user libararies and doesn't need any changes.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnitrim only applies to framework Android.jar which has its own copy of this file. " + 
		    "This copy is used for user libararies and doesn't need any changes.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Method IDs are looked up on this runtime class of the wrapped object rather than on
			// the interface.
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnitrim only applies to framework Android.jar which has its own copy of this file. " + 
		    "This copy is used for user libararies and doesn't need any changes.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new INativeAdEventListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INativeAdEventListener> (handle, transfer);
		}

		/// <summary>
		/// Called in the base-constructor argument, so a handle of the wrong type throws
		/// InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.briritro.opensdk.NativeAdEventListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarded and reset so that disposing twice does not delete the global reference
			// twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnitrim only applies to framework Android.jar which has its own copy of this file. " + 
		    "This copy is used for user libararies and doesn't need any changes.")]
		public INativeAdEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local reference from GetObjectClass does not outlive the current JNI frame, so
			// it is promoted to a global one and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onAdWasClicked;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for the Java-to-managed call, so one instance
		/// serves every registration.
		/// </summary>
		static Delegate GetOnAdWasClickedHandler ()
		{
			if (cb_onAdWasClicked == null)
				cb_onAdWasClicked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAdWasClicked);
			return cb_onAdWasClicked;
		}

		static void n_OnAdWasClicked (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object without taking ownership of the
			// reference, then forwards the call.
			INativeAdEventListener __this = global::Java.Lang.Object.GetObject<INativeAdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdWasClicked ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first call on this instance; after that the cached ID is reused.
		/// </summary>
		IntPtr id_onAdWasClicked;
		public unsafe void OnAdWasClicked ()
		{
			if (id_onAdWasClicked == IntPtr.Zero)
				id_onAdWasClicked = JNIEnv.GetMethodID (class_ref, "onAdWasClicked", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAdWasClicked);
		}

		static Delegate? cb_onAdWasClicked_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Although the managed name differs, this delegate serves the Java overload onAdWasClicked
		/// that takes two strings, which its signature keeps apart from the no-argument one.
		/// </summary>
		static Delegate GetOnAdWasClickedUrlsHandler_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onAdWasClicked_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onAdWasClicked_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAdWasClickedUrlsHandler_Ljava_lang_String_Ljava_lang_String_);
			return cb_onAdWasClicked_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_OnAdWasClickedUrlsHandler_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			INativeAdEventListener __this = global::Java.Lang.Object.GetObject<INativeAdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both strings are read without taking over the caller's references before the managed
			// two-argument callback runs.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdWasClickedUrlsHandler (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_onAdWasClicked_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void OnAdWasClickedUrlsHandler (string p0, string p1)
		{
			// Same Java name as OnAdWasClicked; the (String, String) signature selects the
			// two-argument overload, and its ID is cached separately from id_onAdWasClicked.
			if (id_onAdWasClicked_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onAdWasClicked_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onAdWasClicked", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Each managed string becomes a new Java local reference, packed in parameter order
			// into the two-slot argument array.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAdWasClicked_Ljava_lang_String_Ljava_lang_String_, __args);
			// Freed only after the call returns, because the Java method reads the strings during
			// the call.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate? cb_onAdWillLeaveApplication;
#pragma warning disable 0169
		static Delegate GetOnAdWillLeaveApplicationHandler ()
		{
			if (cb_onAdWillLeaveApplication == null)
				cb_onAdWillLeaveApplication = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAdWillLeaveApplication);
			return cb_onAdWillLeaveApplication;
		}

		static void n_OnAdWillLeaveApplication (IntPtr jnienv, IntPtr native__this)
		{
			INativeAdEventListener __this = global::Java.Lang.Object.GetObject<INativeAdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdWillLeaveApplication ();
		}
#pragma warning restore 0169

		IntPtr id_onAdWillLeaveApplication;
		public unsafe void OnAdWillLeaveApplication ()
		{
			// Same pattern as OnAdWasClicked: resolve the no-argument method once per instance,
			// then call it on the wrapped object.
			if (id_onAdWillLeaveApplication == IntPtr.Zero)
				id_onAdWillLeaveApplication = JNIEnv.GetMethodID (class_ref, "onAdWillLeaveApplication", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAdWillLeaveApplication);
		}

	}
}
