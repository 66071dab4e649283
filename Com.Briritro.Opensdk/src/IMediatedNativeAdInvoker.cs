/*
 * Wraps a Java object that implements the MediatedNativeAd interface so managed code can call
 * requestNativeAd on it, and gives Java an entry point that forwards that call to a managed
 * implementation. The constructor checks the handle against the interface class, then keeps a
 * global reference to the object's own runtime class. RequestNativeAd looks up its method ID on
 * that class once per instance and reuses it afterwards. The static n_ method works in the other
 * direction: it turns raw JNI handles into managed peers and strings before forwarding the call.
 * Dispose releases the class reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='MediatedNativeAd']"
	[Register ("com/briritro/opensdk/MediatedNativeAd", DoNotGenerateAcw=true)]
	internal class IMediatedNativeAdInvoker : global::Java.Lang.Object, IMediatedNativeAd {

		/// <summary>
		/// Shared JNI binding data for the interface type; java_class_ref below reads its class
		/// handle, which only the instance check in Validate uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/MediatedNativeAd", typeof (IMediatedNativeAdInvoker));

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
			// Returns the wrapped object's runtime class, not the interface class, so method
			// lookups resolve against the concrete implementation.
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnitrim only applies to framework Android.jar which has its own copy of this file. " + 
		    "This copy is used for user libararies and doesn't need any changes.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose; it is zero once disposed.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle; transfer says whether this call takes over the
		/// JNI reference.
		/// </summary>
		public static new IMediatedNativeAd? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMediatedNativeAd> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle of the wrong Java type throws
		/// InvalidCastException naming its actual class before any wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.briritro.opensdk.MediatedNativeAd"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check makes a second Dispose a no-op for the class reference, and resetting
			// to zero keeps later lookups from using a deleted reference.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "jnitrim only applies to framework Android.jar which has its own copy of this file. " + 
		    "This copy is used for user libararies and doesn't need any changes.")]
		public IMediatedNativeAdInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local reference from GetObjectClass lasts only for the current JNI frame, so it
			// is promoted to a global reference for the object's lifetime and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_requestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Java-to-managed delegate on first request and caches it in the static field,
		/// so every later registration gets the same delegate instance.
		/// </summary>
		static Delegate GetRequestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_Handler ()
		{
			if (cb_requestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_ == null)
				cb_requestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_RequestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_);
			return cb_requestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_;
		}

		static void n_RequestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			// DoNotTransfer on each conversion leaves the incoming references with the Java
			// caller; this method neither deletes nor takes them over.
			IMediatedNativeAd __this = global::Java.Lang.Object.GetObject<IMediatedNativeAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Briritro.Opensdk.MediatedNativeAdController? p3 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.MediatedNativeAdController> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.TargetingParameters? p4 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.TargetingParameters> (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.RequestNativeAd (p0!, p1!, p2!, p3!, p4!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID; zero means it has not yet been looked up for
		/// this object.
		/// </summary>
		IntPtr id_requestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_;
		public unsafe void RequestNativeAd (global::Android.Content.Context p0, string p1, string p2, global::Com.Briritro.Opensdk.MediatedNativeAdController p3, global::Com.Briritro.Opensdk.TargetingParameters p4)
		{
			// The full JNI signature is needed for the lookup, and the ID is resolved against
			// class_ref, the object's own class.
			if (id_requestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_ == IntPtr.Zero)
				id_requestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_ = JNIEnv.GetMethodID (class_ref, "requestNativeAd", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/briritro/opensdk/MediatedNativeAdController;Lcom/briritro/opensdk/TargetingParameters;)V");
			// The two strings become new Java local references; the three objects go in through
			// their existing handles, so only these two need freeing after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The five slots must follow the Java signature order: context, the two strings,
			// controller, targeting parameters.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// The local string references are deleted only after the call returns, since Java
			// reads the strings during the call.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_requestNativeAd_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_briritro_opensdk_MediatedNativeAdController_Lcom_briritro_opensdk_TargetingParameters_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

	}
}
