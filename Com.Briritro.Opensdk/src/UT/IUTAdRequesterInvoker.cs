/*
 * Lets managed code drive a Java object that implements the UTAdRequester interface, and lets Java
 * call back into managed implementations of that same interface. Outward calls look up a JNI
 * method ID against the object's own runtime class on first use. They cache that ID in a
 * per-instance field and invoke it through JNIEnv, with any argument packed in a stack-allocated
 * JValue array. Inward calls enter through the static n_* methods, whose delegates the Get*Handler
 * methods build once and cache in static fields. Each n_* method resolves the managed peer and
 * forwards to the matching member. Every method ID lookup uses the class reference taken in the
 * constructor, so it must stay valid until Dispose.
 */
using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;
using System;

namespace Com.Briritro.Opensdk.UT {
	/// <java-name>com/briritro/opensdk/ut/UTAdRequester</java-name>
	[global::Android.Runtime.Register ("com/briritro/opensdk/ut/UTAdRequester", DoNotGenerateAcw=true)]
	internal class IUTAdRequesterInvoker : global::Java.Lang.Object, global::Com.Briritro.Opensdk.UT.IUTAdRequester {
		/// <summary>
		/// Binds this wrapper to the Java interface type by its JNI name. java_class_ref exposes
		/// that interface class handle, which Validate uses for its instance check.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/UTAdRequester", typeof (IUTAdRequesterInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete runtime class, not to the interface.
		/// All method IDs are resolved against it, and it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete runtime class captured in the constructor, not the interface
			// class that _members names.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns a managed wrapper for a raw handle. transfer says whether the wrapper takes over
		/// the reference (TransferLocalRef lets it delete a local ref) or leaves it with the
		/// caller.
		/// </summary>
		public static IUTAdRequester GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose object does not implement the
		/// interface is rejected before any wrapper state is set up. The InvalidCastException
		/// message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.briritro.opensdk.ut.UTAdRequester"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference at most once and zeroes the field, so a repeated
		/// Dispose does not delete it twice. The base class then finishes disposal.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUTAdRequesterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// It is promoted to a global reference so class_ref stays usable on later calls. The
			// local reference is freed at once so it does not stay in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Shared by all instances: the handler method creates the delegate on the first request
		/// and returns the same delegate on every later one.
		/// </summary>
		static Delegate cb_getAdList;
		#pragma warning disable 0169
		static Delegate GetGetAdListHandler ()
		{
			if (cb_getAdList == null)
				cb_getAdList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdList);
			return cb_getAdList;
		}

		/// <summary>
		/// Entry from Java. The Java caller keeps ownership of native__this, hence DoNotTransfer.
		/// The returned list goes back as a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_GetAdList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.IUTAdRequester __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AdList);
		}
		#pragma warning restore 0169

		IntPtr id_getAdList;
		public unsafe global::Java.Util.LinkedList AdList {
			get {
				// A zero ID means the method has not been looked up yet, so the lookup runs once
				// per instance. The returned LinkedList wrapper takes over the call's local
				// reference (TransferLocalRef) and releases it.
				if (id_getAdList == IntPtr.Zero)
					id_getAdList = JNIEnv.GetMethodID (class_ref, "getAdList", "()Ljava/util/LinkedList;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.LinkedList> (JNIEnv.CallObjectMethod  (Handle, id_getAdList), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isHttpsEnabled;
		#pragma warning disable 0169
		static Delegate GetIsHttpsEnabledHandler ()
		{
			if (cb_isHttpsEnabled == null)
				cb_isHttpsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHttpsEnabled);
			return cb_isHttpsEnabled;
		}

		/// <summary>
		/// The managed implementation's bool is returned straight to Java as the method's boolean
		/// result.
		/// </summary>
		static bool n_IsHttpsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.IUTAdRequester __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsHttpsEnabled;
		}
		#pragma warning restore 0169

		IntPtr id_isHttpsEnabled;
		public unsafe bool IsHttpsEnabled {
			get {
				if (id_isHttpsEnabled == IntPtr.Zero)
					id_isHttpsEnabled = JNIEnv.GetMethodID (class_ref, "isHttpsEnabled", "()Z");
				// The signature ()Z declares a method with no arguments that returns a Java
				// boolean, so it is read with CallBooleanMethod.
				return JNIEnv.CallBooleanMethod  (Handle, id_isHttpsEnabled);
			}
		}

		static Delegate cb_getRequestParams;
		#pragma warning disable 0169
		static Delegate GetGetRequestParamsHandler ()
		{
			if (cb_getRequestParams == null)
				cb_getRequestParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestParams);
			return cb_getRequestParams;
		}

		static IntPtr n_GetRequestParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.IUTAdRequester __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in n_GetAdList, the parameters object is returned as a fresh local reference for
			// the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.RequestParams);
		}
		#pragma warning restore 0169

		IntPtr id_getRequestParams;
		public unsafe global::Com.Briritro.Opensdk.UT.UTRequestParameters RequestParams {
			get {
				if (id_getRequestParams == IntPtr.Zero)
					id_getRequestParams = JNIEnv.GetMethodID (class_ref, "getRequestParams", "()Lcom/briritro/opensdk/ut/UTRequestParameters;");
				// The UTRequestParameters wrapper takes over the local reference returned by the
				// call.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (JNIEnv.CallObjectMethod  (Handle, id_getRequestParams), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_cancel;
		#pragma warning disable 0169
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cancel);
			return cb_cancel;
		}

		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.IUTAdRequester __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java cancel() call to the managed implementation; there is nothing to
			// return.
			__this.Cancel ();
		}
		#pragma warning restore 0169

		IntPtr id_cancel;
		public unsafe void Cancel ()
		{
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_cancel);
		}

		static Delegate cb_continueWaterfall_Lcom_briritro_opensdk_ResultCode_;
		#pragma warning disable 0169
		static Delegate GetContinueWaterfall_Lcom_briritro_opensdk_ResultCode_Handler ()
		{
			if (cb_continueWaterfall_Lcom_briritro_opensdk_ResultCode_ == null)
				cb_continueWaterfall_Lcom_briritro_opensdk_ResultCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ContinueWaterfall_Lcom_briritro_opensdk_ResultCode_);
			return cb_continueWaterfall_Lcom_briritro_opensdk_ResultCode_;
		}

		static void n_ContinueWaterfall_Lcom_briritro_opensdk_ResultCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resultCode)
		{
			global::Com.Briritro.Opensdk.UT.IUTAdRequester __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ResultCode argument is wrapped with DoNotTransfer, as the Java caller still owns
			// that reference.
			global::Com.Briritro.Opensdk.ResultCode p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (native_resultCode, JniHandleOwnership.DoNotTransfer);
			__this.ContinueWaterfall (p0);
		}
		#pragma warning restore 0169

		IntPtr id_continueWaterfall_Lcom_briritro_opensdk_ResultCode_;
		public unsafe void ContinueWaterfall (global::Com.Briritro.Opensdk.ResultCode p0)
		{
			if (id_continueWaterfall_Lcom_briritro_opensdk_ResultCode_ == IntPtr.Zero)
				id_continueWaterfall_Lcom_briritro_opensdk_ResultCode_ = JNIEnv.GetMethodID (class_ref, "continueWaterfall", "(Lcom/briritro/opensdk/ResultCode;)V");
			// One JValue on the stack carries the argument, so no freeing is needed after the
			// call. A null ResultCode is passed as a zero handle, which Java receives as null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_continueWaterfall_Lcom_briritro_opensdk_ResultCode_, __args);
		}

		static Delegate cb_execute;
		#pragma warning disable 0169
		static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Execute);
			return cb_execute;
		}

		static void n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.IUTAdRequester __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Execute ();
		}
		#pragma warning restore 0169

		IntPtr id_execute;
		public unsafe void Execute ()
		{
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_execute);
		}

		static Delegate cb_failed_Lcom_briritro_opensdk_ResultCode_;
		#pragma warning disable 0169
		static Delegate GetFailed_Lcom_briritro_opensdk_ResultCode_Handler ()
		{
			if (cb_failed_Lcom_briritro_opensdk_ResultCode_ == null)
				cb_failed_Lcom_briritro_opensdk_ResultCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Failed_Lcom_briritro_opensdk_ResultCode_);
			return cb_failed_Lcom_briritro_opensdk_ResultCode_;
		}

		static void n_Failed_Lcom_briritro_opensdk_ResultCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code)
		{
			global::Com.Briritro.Opensdk.UT.IUTAdRequester __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Argument handling matches n_ContinueWaterfall; only the forwarded member differs.
			global::Com.Briritro.Opensdk.ResultCode p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (native_code, JniHandleOwnership.DoNotTransfer);
			__this.Failed (p0);
		}
		#pragma warning restore 0169

		IntPtr id_failed_Lcom_briritro_opensdk_ResultCode_;
		public unsafe void Failed (global::Com.Briritro.Opensdk.ResultCode p0)
		{
			if (id_failed_Lcom_briritro_opensdk_ResultCode_ == IntPtr.Zero)
				id_failed_Lcom_briritro_opensdk_ResultCode_ = JNIEnv.GetMethodID (class_ref, "failed", "(Lcom/briritro/opensdk/ResultCode;)V");
			JValue* __args = stackalloc JValue [1];
			// Packed the same way as in ContinueWaterfall; only the Java method name differs.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_failed_Lcom_briritro_opensdk_ResultCode_, __args);
		}

		static Delegate cb_getLatency_J;
		#pragma warning disable 0169
		static Delegate GetGetLatency_JHandler ()
		{
			if (cb_getLatency_J == null)
				cb_getLatency_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_J) n_GetLatency_J);
			return cb_getLatency_J;
		}

		static long n_GetLatency_J (IntPtr jnienv, IntPtr native__this, long currentTime)
		{
			global::Com.Briritro.Opensdk.UT.IUTAdRequester __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// currentTime arrives as a Java long, and the managed result is returned to Java as a
			// long.
			return __this.GetLatency (currentTime);
		}
		#pragma warning restore 0169

		IntPtr id_getLatency_J;
		public unsafe long GetLatency (long p0)
		{
			if (id_getLatency_J == IntPtr.Zero)
				id_getLatency_J = JNIEnv.GetMethodID (class_ref, "getLatency", "(J)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallLongMethod  (Handle, id_getLatency_J, __args);
		}

		static Delegate cb_markLatencyStart;
		#pragma warning disable 0169
		static Delegate GetMarkLatencyStartHandler ()
		{
			if (cb_markLatencyStart == null)
				cb_markLatencyStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_MarkLatencyStart);
			return cb_markLatencyStart;
		}

		static void n_MarkLatencyStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.IUTAdRequester __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkLatencyStart ();
		}
		#pragma warning restore 0169

		IntPtr id_markLatencyStart;
		public unsafe void MarkLatencyStart ()
		{
			if (id_markLatencyStart == IntPtr.Zero)
				id_markLatencyStart = JNIEnv.GetMethodID (class_ref, "markLatencyStart", "()V");
			// No argument or result crosses here; the call only runs the Java markLatencyStart
			// method.
			JNIEnv.CallVoidMethod  (Handle, id_markLatencyStart);
		}

		static Delegate cb_onReceiveAd_Lcom_briritro_opensdk_AdResponse_;
		#pragma warning disable 0169
		static Delegate GetOnReceiveAd_Lcom_briritro_opensdk_AdResponse_Handler ()
		{
			if (cb_onReceiveAd_Lcom_briritro_opensdk_AdResponse_ == null)
				cb_onReceiveAd_Lcom_briritro_opensdk_AdResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReceiveAd_Lcom_briritro_opensdk_AdResponse_);
			return cb_onReceiveAd_Lcom_briritro_opensdk_AdResponse_;
		}

		static void n_OnReceiveAd_Lcom_briritro_opensdk_AdResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adResponse)
		{
			global::Com.Briritro.Opensdk.UT.IUTAdRequester __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The response is wrapped through the IAdResponse interface type, and the reference
			// stays with the Java caller.
			global::Com.Briritro.Opensdk.IAdResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IAdResponse> (native_adResponse, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveAd (p0);
		}
		#pragma warning restore 0169

		IntPtr id_onReceiveAd_Lcom_briritro_opensdk_AdResponse_;
		public unsafe void OnReceiveAd (global::Com.Briritro.Opensdk.IAdResponse p0)
		{
			if (id_onReceiveAd_Lcom_briritro_opensdk_AdResponse_ == IntPtr.Zero)
				id_onReceiveAd_Lcom_briritro_opensdk_AdResponse_ = JNIEnv.GetMethodID (class_ref, "onReceiveAd", "(Lcom/briritro/opensdk/AdResponse;)V");
			JValue* __args = stackalloc JValue [1];
			// The argument must derive from Java.Lang.Object, because it is cast to that type to
			// reach its handle. null goes through as a zero handle.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onReceiveAd_Lcom_briritro_opensdk_AdResponse_, __args);
		}

		static Delegate cb_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_;
		#pragma warning disable 0169
		static Delegate GetOnReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_Handler ()
		{
			if (cb_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_ == null)
				cb_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_);
			return cb_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_;
		}

		static void n_OnReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Com.Briritro.Opensdk.UT.IUTAdRequester __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.IUTAdRequester> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.UT.UTAdResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTAdResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveUTResponse (p0);
		}
		#pragma warning restore 0169

		IntPtr id_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_;
		public unsafe void OnReceiveUTResponse (global::Com.Briritro.Opensdk.UT.UTAdResponse p0)
		{
			if (id_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_ == IntPtr.Zero)
				id_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_ = JNIEnv.GetMethodID (class_ref, "onReceiveUTResponse", "(Lcom/briritro/opensdk/ut/UTAdResponse;)V");
			JValue* __args = stackalloc JValue [1];
			// UTAdResponse exposes Handle directly, so no cast is needed here, unlike the
			// interface-typed IAdResponse argument.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_, __args);
		}

	}
}
