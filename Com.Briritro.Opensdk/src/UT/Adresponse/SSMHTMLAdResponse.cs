/*
 * Binds the Java SSMHTMLAdResponse, which adds an ad URL, a response URL and an integer timeout to
 * the shared ad-response fields. AdUrl and SsmTimeout can be read and written, while ResponseURL
 * can only be read. Each accessor calls the matching Java getter or setter through the static
 * _members. For every Java method there is also a static delegate cache, a connector named in the
 * Register attribute and an n_ callback, so that Java calls on a managed subclass reach the
 * managed override. The constructor converts its reference arguments into local references and
 * deletes them once the Java object exists.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.UT.Adresponse {
	[global::Android.Runtime.RegisterAttribute ("com/briritro/opensdk/ut/adresponse/SSMHTMLAdResponse", DoNotGenerateAcw=true)]
	public class SSMHTMLAdResponse : global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/adresponse/SSMHTMLAdResponse", typeof (SSMHTMLAdResponse));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}



		/// <summary>
		///  
		/// This is the master list of JNI member (field and method) accessors.
		/// 
		/// Member access is initialiated unconditionally to simplify the code; however, accessing
		/// any of the values in this struct should not be done outside of the JNI wrapper
		/// methods.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SSMHTMLAdResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Has the same JNI signature as the RTBVASTAdResponse constructor, but here the fourth
		/// argument is the response URL.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(IILjava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", "")]
		public unsafe SSMHTMLAdResponse (int width, int height, string? adType, string? responseURL, global::System.Collections.Generic.IList<string>? impressionURLs, string? creativeId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so no second Java object is
			// built.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_adType = JNIEnv.NewString ((string?) adType);
			IntPtr native_responseURL = JNIEnv.NewString ((string?) responseURL);
			IntPtr native_impressionURLs = JavaList<string>.ToLocalJniHandle (impressionURLs);
			IntPtr native_creativeId = JNIEnv.NewString ((string?) creativeId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (native_adType);
				__args [3] = new JniArgumentValue (native_responseURL);
				__args [4] = new JniArgumentValue (native_impressionURLs);
				__args [5] = new JniArgumentValue (native_creativeId);
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// peer class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_adType);
				JNIEnv.DeleteLocalRef (native_responseURL);
				JNIEnv.DeleteLocalRef (native_impressionURLs);
				JNIEnv.DeleteLocalRef (native_creativeId);
				// Keeps the managed list reachable until its JNI handle has been used and deleted.
				GC.KeepAlive (impressionURLs);
			}
		}

		/// <summary>
		/// Cached after the first call to GetGetAdUrlHandler. The other cb_ fields below work the
		/// same way.
		/// </summary>
		static Delegate? cb_getAdUrl;
#pragma warning disable 0169
		static Delegate GetGetAdUrlHandler ()
		{
			if (cb_getAdUrl == null)
				cb_getAdUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdUrl);
			return cb_getAdUrl;
		}

		static IntPtr n_GetAdUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.SSMHTMLAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string, or zero for null, as the result of getAdUrl.
			return JNIEnv.NewString (__this.AdUrl);
		}
#pragma warning restore 0169

		static Delegate? cb_setAdUrl_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the setAdUrl Register attribute. It builds the delegate that
		/// wraps n_SetAdUrl_Ljava_lang_String_ once and returns the cached delegate afterwards.
		/// </summary>
		static Delegate GetSetAdUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setAdUrl_Ljava_lang_String_ == null)
				cb_setAdUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAdUrl_Ljava_lang_String_);
			return cb_setAdUrl_Ljava_lang_String_;
		}

		static void n_SetAdUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.SSMHTMLAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer applies because native_adUrl belongs to the JNI caller, so only a
			// managed string is built and the reference is left alone.
			var adUrl = JNIEnv.GetString (native_adUrl, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property runs the managed override, if there is one.
			__this.AdUrl = adUrl;
		}
#pragma warning restore 0169

		public virtual unsafe string? AdUrl {
			[Register ("getAdUrl", "()Ljava/lang/String;", "GetGetAdUrlHandler")]
			get {
				const string __id = "getAdUrl.()Ljava/lang/String;";
				try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef releases the returned local reference once the managed
					// string is built. A Java null gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAdUrl", "(Ljava/lang/String;)V", "GetSetAdUrl_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAdUrl.(Ljava/lang/String;)V";
				// A null value becomes Java null. The local reference made here is deleted in the
				// finally block even if the Java setter throws.
				IntPtr native_value = JNIEnv.NewString ((string?) value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_getResponseURL;
#pragma warning disable 0169
		static Delegate GetGetResponseURLHandler ()
		{
			if (cb_getResponseURL == null)
				cb_getResponseURL = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResponseURL);
			return cb_getResponseURL;
		}

		static IntPtr n_GetResponseURL (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.SSMHTMLAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ResponseURL);
		}
#pragma warning restore 0169

		/// <summary>
		/// There is a getResponseURL binding but no setter, so this property is read-only on the
		/// managed side.
		/// </summary>
		public virtual unsafe string? ResponseURL {
			[Register ("getResponseURL", "()Ljava/lang/String;", "GetGetResponseURLHandler")]
			get {
				const string __id = "getResponseURL.()Ljava/lang/String;";
				try {
				// For a managed subclass, Java.Interop makes this call non-virtually, so a base
				// call from an override does not come back through n_GetResponseURL.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getSsmTimeout;
#pragma warning disable 0169
		static Delegate GetGetSsmTimeoutHandler ()
		{
			if (cb_getSsmTimeout == null)
				cb_getSsmTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSsmTimeout);
			return cb_getSsmTimeout;
		}

		static int n_GetSsmTimeout (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.SSMHTMLAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int needs no reference handling, so it is returned to Java as is.
			return __this.SsmTimeout;
		}
#pragma warning restore 0169

		static Delegate? cb_setSsmTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetSsmTimeout_IHandler ()
		{
			if (cb_setSsmTimeout_I == null)
				cb_setSsmTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSsmTimeout_I);
			return cb_setSsmTimeout_I;
		}

		/// <summary>
		/// The int arrives by value from Java, so there is no handle to convert or release.
		/// </summary>
		static void n_SetSsmTimeout_I (IntPtr jnienv, IntPtr native__this, int ssmTimeout)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.SSMHTMLAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SsmTimeout = ssmTimeout;
		}
#pragma warning restore 0169

		public virtual unsafe int SsmTimeout {
			[Register ("getSsmTimeout", "()I", "GetGetSsmTimeoutHandler")]
			get {
				const string __id = "getSsmTimeout.()I";
				try {
				// InvokeVirtualInt32Method returns the Java int directly. No object reference is
				// created, so the finally block has nothing to release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setSsmTimeout", "(I)V", "GetSetSsmTimeout_IHandler")]
			set {
				const string __id = "setSsmTimeout.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value goes straight into the argument array. Unlike setAdUrl, there is
					// no local reference to delete afterwards.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

	}
}
