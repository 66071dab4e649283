/*
 * Binds an abstract Java class so that calls run in both directions: managed callers reach the
 * Java methods through _members by name and signature, and Java reaches managed overrides through
 * the static n_* callbacks. Every overridable Java method has a Get...Handler named in its
 * Register attribute; that handler creates a delegate to the matching n_* method on first use and
 * caches it in a cb_* field. Each n_* callback finds the managed wrapper for the Java this,
 * converts the raw JNI arguments into managed values, and then calls the C# member, so an override
 * in a subclass runs when Java calls that method. RequestParams, Cancel, ContinueWaterfall, Failed
 * and OnReceiveAd are abstract, so only a subclass can supply them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/RequestManager", DoNotGenerateAcw=true)]
	public abstract class RequestManager : global::Java.Lang.Object, global::Com.Briritro.Opensdk.UT.IUTAdRequester {

		/// <summary>
		/// Cached callback delegates, one per Java method that can call into managed code; each
		/// stays null until its Get...Handler first runs and is reused from then on.
		/// </summary>
		static Delegate cb_getAdList;
		static Delegate cb_isHttpsEnabled;
		static Delegate cb_getRequestParams;
		static Delegate cb_cancel;
		static Delegate cb_continueWaterfall_Lcom_briritro_opensdk_ResultCode_;
		static Delegate cb_execute;
		static Delegate cb_failed_Lcom_briritro_opensdk_ResultCode_;
		static Delegate cb_fireTracker_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_getLatency_J;
		static Delegate cb_markLatencyStart;
		static Delegate cb_onReceiveAd_Lcom_briritro_opensdk_AdResponse_;
		static Delegate cb_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_;
		static Delegate cb_popAd;
		static Delegate cb_printMediatedClasses;
		static Delegate cb_setAdList_Ljava_util_LinkedList_;

		/// <summary>
		/// Abstract, so a concrete subclass must supply the value; when Java calls
		/// getRequestParams, the call comes back here through n_GetRequestParams.
		/// </summary>
		public abstract global::Com.Briritro.Opensdk.UT.UTRequestParameters RequestParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='getRequestParams' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequestParams", "()Lcom/briritro/opensdk/ut/UTRequestParameters;", "GetGetRequestParamsHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='cancel' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cancel", "()V", "GetCancelHandler")]
		public unsafe abstract void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='continueWaterfall' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ResultCode']]"
		[global::Android.Runtime.Register ("continueWaterfall", "(Lcom/briritro/opensdk/ResultCode;)V", "GetContinueWaterfall_Lcom_briritro_opensdk_ResultCode_Handler")]
		public unsafe abstract void ContinueWaterfall (global::Com.Briritro.Opensdk.ResultCode p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='failed' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ResultCode']]"
		[global::Android.Runtime.Register ("failed", "(Lcom/briritro/opensdk/ResultCode;)V", "GetFailed_Lcom_briritro_opensdk_ResultCode_Handler")]
		public unsafe abstract void Failed (global::Com.Briritro.Opensdk.ResultCode p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='onReceiveAd' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdResponse']]"
		[global::Android.Runtime.Register ("onReceiveAd", "(Lcom/briritro/opensdk/AdResponse;)V", "GetOnReceiveAd_Lcom_briritro_opensdk_AdResponse_Handler")]
		public unsafe abstract void OnReceiveAd (global::Com.Briritro.Opensdk.IAdResponse p0);

		/// <summary>
		/// JNI class handle of the Java class resolved by _members.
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
			// Class handle and managed type from _members, which the base Java.Lang.Object
			// machinery uses when it dispatches calls for this type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// reference or leaves it with the caller.
		/// </summary>
		protected RequestManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/constructor[@name='RequestManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RequestManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, for example because the Java side created this
			// object first, a second Java instance must not be made, so the method returns early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass be created under its own Java class; SetHandle
				// must run before FinishCreateInstance, which receives this and needs its Handle
				// already in place.
				JniObjectReference _o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (_o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Builds the delegate only when cb_getAdList is still null, then keeps handing back that
		/// same instance so the delegate stays referenced after it is bound.
		/// </summary>
		static Delegate GetGetAdListHandler ()
		{
			if (cb_getAdList == null)
				cb_getAdList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdList);
			return cb_getAdList;
		}

		/// <summary>
		/// The Java this is wrapped with DoNotTransfer because the caller still owns that
		/// reference; the result goes back to Java as a new local reference created by
		/// ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetAdList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AdList);
		}

		/// <summary>
		/// Calls the Java getAdList virtually; TransferLocalRef gives the returned wrapper
		/// ownership of the local reference, so no extra delete is needed, and a null Java result
		/// comes back as null.
		/// </summary>
		public virtual unsafe global::Java.Util.LinkedList AdList {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='getAdList' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAdList", "()Ljava/util/LinkedList;", "GetGetAdListHandler")]
			get {
				try {
					JniObjectReference _o = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAdList.()Ljava/util/LinkedList;", this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.LinkedList> (_o.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy cache pattern as the other handlers, here with a Func that returns bool to
		/// match the Java boolean return of isHttpsEnabled.
		/// </summary>
		static Delegate GetIsHttpsEnabledHandler ()
		{
			if (cb_isHttpsEnabled == null)
				cb_isHttpsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHttpsEnabled);
			return cb_isHttpsEnabled;
		}

		/// <summary>
		/// Java calls this when isHttpsEnabled is dispatched to a managed object; the bool from the
		/// property, overridden or not, is returned to Java as it is.
		/// </summary>
		static bool n_IsHttpsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsHttpsEnabled;
		}

		/// <summary>
		/// Invokes the Java isHttpsEnabled, whose signature "()Z" takes no arguments and returns a
		/// boolean, so no argument array is needed.
		/// </summary>
		public virtual unsafe bool IsHttpsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='isHttpsEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isHttpsEnabled", "()Z", "GetIsHttpsEnabledHandler")]
			get {
				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isHttpsEnabled.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for the abstract RequestParams getter; its Func returns IntPtr because the Java
		/// result is an object reference.
		/// </summary>
		static Delegate GetGetRequestParamsHandler ()
		{
			if (cb_getRequestParams == null)
				cb_getRequestParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestParams);
			return cb_getRequestParams;
		}

		/// <summary>
		/// Forwards Java getRequestParams to the abstract property, so the subclass value is what
		/// Java receives, handed back as a new local reference.
		/// </summary>
		static IntPtr n_GetRequestParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequestParams);
		}

		/// <summary>
		/// Handler for the abstract Cancel; it uses Action because the Java method returns void.
		/// </summary>
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Routes the Java cancel call to the subclass override of the abstract Cancel.
		/// </summary>
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}

		/// <summary>
		/// Handler for the abstract ContinueWaterfall; the third IntPtr in its Action type carries
		/// the ResultCode argument.
		/// </summary>
		static Delegate GetContinueWaterfall_Lcom_briritro_opensdk_ResultCode_Handler ()
		{
			if (cb_continueWaterfall_Lcom_briritro_opensdk_ResultCode_ == null)
				cb_continueWaterfall_Lcom_briritro_opensdk_ResultCode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ContinueWaterfall_Lcom_briritro_opensdk_ResultCode_);
			return cb_continueWaterfall_Lcom_briritro_opensdk_ResultCode_;
		}

		/// <summary>
		/// Both this and p0 are wrapped with DoNotTransfer because the Java caller keeps ownership
		/// of both references for the length of the call.
		/// </summary>
		static void n_ContinueWaterfall_Lcom_briritro_opensdk_ResultCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.ResultCode p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ContinueWaterfall (p0);
		}

		/// <summary>
		/// Handler for execute, cached in cb_execute like the others.
		/// </summary>
		static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Execute);
			return cb_execute;
		}

		/// <summary>
		/// Lets Java's execute reach a managed override; without an override, Execute below calls
		/// the Java implementation.
		/// </summary>
		static void n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Execute ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='execute' and count(parameter)=0]"
		[global::Android.Runtime.Register ("execute", "()V", "GetExecuteHandler")]
		public virtual unsafe void Execute ()
		{
			// Takes no arguments, so null is passed in place of an argument array.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("execute.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Handler for the abstract Failed, which takes one ResultCode reference.
		/// </summary>
		static Delegate GetFailed_Lcom_briritro_opensdk_ResultCode_Handler ()
		{
			if (cb_failed_Lcom_briritro_opensdk_ResultCode_ == null)
				cb_failed_Lcom_briritro_opensdk_ResultCode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Failed_Lcom_briritro_opensdk_ResultCode_);
			return cb_failed_Lcom_briritro_opensdk_ResultCode_;
		}

		/// <summary>
		/// Converts the Java ResultCode without taking ownership and passes it to the subclass
		/// Failed override.
		/// </summary>
		static void n_Failed_Lcom_briritro_opensdk_ResultCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.ResultCode p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Failed (p0);
		}

		/// <summary>
		/// Handler for fireTracker; its Action has two extra IntPtr slots for the two Java string
		/// arguments.
		/// </summary>
		static Delegate GetFireTracker_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_fireTracker_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_fireTracker_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_FireTracker_Ljava_lang_String_Ljava_lang_String_);
			return cb_fireTracker_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString turns the two Java strings into .NET strings without taking over the caller's
		/// references, then the virtual FireTracker receives them in their original order.
		/// </summary>
		static void n_FireTracker_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_trackerUrl, IntPtr native_trackerType)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string trackerUrl = JNIEnv.GetString (native_trackerUrl, JniHandleOwnership.DoNotTransfer);
			string trackerType = JNIEnv.GetString (native_trackerType, JniHandleOwnership.DoNotTransfer);
			__this.FireTracker (trackerUrl, trackerType);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='fireTracker' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("fireTracker", "(Ljava/lang/String;Ljava/lang/String;)V", "GetFireTracker_Ljava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe void FireTracker (string trackerUrl, string trackerType)
		{
			// Each NewString creates a Java string as a local reference; both are created before
			// the try block so the finally block can delete them even if the Java call throws.
			IntPtr native_trackerUrl = JNIEnv.NewString (trackerUrl);
			IntPtr native_trackerType = JNIEnv.NewString (trackerType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_trackerUrl);
				__args [1] = new JniArgumentValue (native_trackerType);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("fireTracker.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_trackerUrl);
				JNIEnv.DeleteLocalRef (native_trackerType);
			}
		}

		/// <summary>
		/// Handler for getLatency; its Func type carries one long in and one long out, matching the
		/// Java signature "(J)J".
		/// </summary>
		static Delegate GetGetLatency_JHandler ()
		{
			if (cb_getLatency_J == null)
				cb_getLatency_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_GetLatency_J);
			return cb_getLatency_J;
		}

		/// <summary>
		/// The long now argument and the long result pass between JNI and C# unchanged, since Java
		/// long and C# long are both 64-bit signed.
		/// </summary>
		static long n_GetLatency_J (IntPtr jnienv, IntPtr native__this, long now)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetLatency (now);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='getLatency' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("getLatency", "(J)J", "GetGetLatency_JHandler")]
		public virtual unsafe long GetLatency (long now)
		{
			// One argument slot holds now; the Int64 invoke variant matches the "J" return in the
			// signature, so the value comes back unchanged.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (now);
				long __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getLatency.(J)J", this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Handler for markLatencyStart, cached in cb_markLatencyStart.
		/// </summary>
		static Delegate GetMarkLatencyStartHandler ()
		{
			if (cb_markLatencyStart == null)
				cb_markLatencyStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_MarkLatencyStart);
			return cb_markLatencyStart;
		}

		/// <summary>
		/// Dispatches Java markLatencyStart to the managed MarkLatencyStart, overridden or not.
		/// </summary>
		static void n_MarkLatencyStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkLatencyStart ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='markLatencyStart' and count(parameter)=0]"
		[global::Android.Runtime.Register ("markLatencyStart", "()V", "GetMarkLatencyStartHandler")]
		public virtual unsafe void MarkLatencyStart ()
		{
			// Calls Java markLatencyStart with no arguments; it returns nothing.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("markLatencyStart.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Handler for the abstract OnReceiveAd, which takes one AdResponse reference.
		/// </summary>
		static Delegate GetOnReceiveAd_Lcom_briritro_opensdk_AdResponse_Handler ()
		{
			if (cb_onReceiveAd_Lcom_briritro_opensdk_AdResponse_ == null)
				cb_onReceiveAd_Lcom_briritro_opensdk_AdResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReceiveAd_Lcom_briritro_opensdk_AdResponse_);
			return cb_onReceiveAd_Lcom_briritro_opensdk_AdResponse_;
		}

		/// <summary>
		/// The argument is wrapped through the IAdResponse interface type instead of a concrete
		/// class, matching the abstract OnReceiveAd parameter.
		/// </summary>
		static void n_OnReceiveAd_Lcom_briritro_opensdk_AdResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.IAdResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.IAdResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveAd (p0);
		}

		/// <summary>
		/// Handler for onReceiveUTResponse, which takes one UTAdResponse reference.
		/// </summary>
		static Delegate GetOnReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_Handler ()
		{
			if (cb_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_ == null)
				cb_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_);
			return cb_onReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_;
		}

		/// <summary>
		/// Wraps the Java response without taking ownership and passes it to the virtual
		/// OnReceiveUTResponse.
		/// </summary>
		static void n_OnReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.UT.UTAdResponse response = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTAdResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveUTResponse (response);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='onReceiveUTResponse' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ut.UTAdResponse']]"
		[global::Android.Runtime.Register ("onReceiveUTResponse", "(Lcom/briritro/opensdk/ut/UTAdResponse;)V", "GetOnReceiveUTResponse_Lcom_briritro_opensdk_ut_UTAdResponse_Handler")]
		public virtual unsafe void OnReceiveUTResponse (global::Com.Briritro.Opensdk.UT.UTAdResponse response)
		{
			// A null response becomes IntPtr.Zero, which Java receives as null; KeepAlive in
			// finally keeps the wrapper alive until the call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) response == null ? IntPtr.Zero : response.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onReceiveUTResponse.(Lcom/briritro/opensdk/ut/UTAdResponse;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (response);
			}
		}

		/// <summary>
		/// Handler for popAd; its Func returns IntPtr because the Java result is an object.
		/// </summary>
		static Delegate GetPopAdHandler ()
		{
			if (cb_popAd == null)
				cb_popAd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PopAd);
			return cb_popAd;
		}

		/// <summary>
		/// Hands the result of PopAd, overridden or not, back to Java as a new local reference.
		/// </summary>
		static IntPtr n_PopAd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PopAd ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='popAd' and count(parameter)=0]"
		[global::Android.Runtime.Register ("popAd", "()Lcom/briritro/opensdk/ut/adresponse/BaseAdResponse;", "GetPopAdHandler")]
		protected virtual unsafe global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse PopAd ()
		{
			// Calls Java popAd, whose declared return type is BaseAdResponse; TransferLocalRef
			// makes the returned wrapper own that local reference.
			try {
				JniObjectReference _o = _members.InstanceMethods.InvokeVirtualObjectMethod ("popAd.()Lcom/briritro/opensdk/ut/adresponse/BaseAdResponse;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (_o.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Handler for printMediatedClasses.
		/// </summary>
		static Delegate GetPrintMediatedClassesHandler ()
		{
			if (cb_printMediatedClasses == null)
				cb_printMediatedClasses = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrintMediatedClasses);
			return cb_printMediatedClasses;
		}

		/// <summary>
		/// Dispatches Java printMediatedClasses to the managed member so a subclass override runs
		/// instead.
		/// </summary>
		static void n_PrintMediatedClasses (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrintMediatedClasses ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='printMediatedClasses' and count(parameter)=0]"
		[global::Android.Runtime.Register ("printMediatedClasses", "()V", "GetPrintMediatedClassesHandler")]
		protected virtual unsafe void PrintMediatedClasses ()
		{
			// Calls Java printMediatedClasses with no arguments and nothing returned.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printMediatedClasses.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Handler for setAdList; its third IntPtr carries the LinkedList argument.
		/// </summary>
		static Delegate GetSetAdList_Ljava_util_LinkedList_Handler ()
		{
			if (cb_setAdList_Ljava_util_LinkedList_ == null)
				cb_setAdList_Ljava_util_LinkedList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdList_Ljava_util_LinkedList_);
			return cb_setAdList_Ljava_util_LinkedList_;
		}

		/// <summary>
		/// Wraps the Java list without taking ownership and passes it to the virtual SetAdList.
		/// </summary>
		static void n_SetAdList_Ljava_util_LinkedList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adList)
		{
			global::Com.Briritro.Opensdk.RequestManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.RequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.LinkedList adList = global::Java.Lang.Object.GetObject<global::Java.Util.LinkedList> (native_adList, JniHandleOwnership.DoNotTransfer);
			__this.SetAdList (adList);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='setAdList' and count(parameter)=1 and parameter[1][@type='java.util.LinkedList']]"
		[global::Android.Runtime.Register ("setAdList", "(Ljava/util/LinkedList;)V", "GetSetAdList_Ljava_util_LinkedList_Handler")]
		protected virtual unsafe void SetAdList (global::Java.Util.LinkedList adList)
		{
			// A null list is sent to Java as a null reference; KeepAlive keeps adList reachable
			// until the Java call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) adList == null ? IntPtr.Zero : adList.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAdList.(Ljava/util/LinkedList;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (adList);
			}
		}

		/// <summary>
		/// Shared by every managed-to-Java call and by class_ref and the threshold members; the
		/// class name here must match the Register attribute on the class, or the method lookups
		/// above would search the wrong Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/RequestManager", typeof (RequestManager));
	}
}
