/*
 * Lets managed code create a Java ad-response object and read or write its string properties
 * through JNI, and lets Java call back into managed code for the same members. Each managed
 * accessor looks up the Java method by a "name.signature" string in the shared _members table and
 * invokes it on this instance. The static n_ methods run in the other direction: they find the
 * managed peer for a Java handle and forward to the virtual property. Each Get...Handler method
 * creates its n_ callback delegate once, stores it in a static cb_ field and reuses it after that.
 * Every string argument becomes a JNI local reference, and each call deletes it in a finally
 * block.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Briritro.Opensdk.UT.Adresponse {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMSDKAdResponse']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/ut/adresponse/CSMSDKAdResponse", DoNotGenerateAcw=true)]
	public class CSMSDKAdResponse : global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse {
		/// <summary>
		/// Cached callback delegates, one per Java getter or setter. Each starts null, is filled by
		/// its Get...Handler method on first request, and is returned from that field on every
		/// later request.
		/// </summary>
		static Delegate cb_getClassName;
		static Delegate cb_setClassName_Ljava_lang_String_;
		static Delegate cb_getId;
		static Delegate cb_setId_Ljava_lang_String_;
		static Delegate cb_getParam;
		static Delegate cb_setParam_Ljava_lang_String_;
		static Delegate cb_getResponseUrl;

		/// <summary>
		/// This is the JNI class handle for com/briritro/opensdk/ut/adresponse/CSMSDKAdResponse. It
		/// is the same handle that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the per-class member table, so inherited invocation code resolves methods
		/// against this Java class and not against the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Points the runtime at this class's JNI handle when it needs the class this peer is
			// bound to.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Gives the managed type paired with the Java class in _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. The transfer value says whether this instance
		/// takes over that reference or leaves it with the caller.
		/// </summary>
		protected CSMSDKAdResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Pairs the Java class name with this managed type. Every method lookup in this class goes
		/// through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/adresponse/CSMSDKAdResponse", typeof (CSMSDKAdResponse));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMSDKAdResponse']/constructor[@name='CSMSDKAdResponse' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.util.ArrayList&lt;java.lang.String&gt;'] and parameter[6][@type='java.lang.String']]"
		[Register (".ctor", "(IILjava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", "")]
		public unsafe CSMSDKAdResponse (int width, int height, string adType, string responseUrl, IList<string> impressionURLs, string creativeId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this instance, construction is finished, and
			// no second Java object is created for the same managed peer.
			if (Handle != IntPtr.Zero)
				return;

			// Converts each string to a new Java string local reference. The finally block deletes
			// these references whether construction succeeds or throws.
			IntPtr native_adType = JNIEnv.NewString (adType);
			IntPtr native_responseUrl = JNIEnv.NewString (responseUrl);
			// Converts the managed list into a Java list local reference, which fills the
			// ArrayList slot of the constructor signature.
			IntPtr native_impressionURLs = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (impressionURLs);
			IntPtr native_creativeId = JNIEnv.NewString (creativeId);
			try {
				// The six slots must follow the JNI signature's order exactly: width, height,
				// adType, responseUrl, impressionURLs, creativeId. If the order drifts, Java
				// receives misplaced arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (native_adType);
				__args [3] = new JniArgumentValue (native_responseUrl);
				__args [4] = new JniArgumentValue (native_impressionURLs);
				__args [5] = new JniArgumentValue (native_creativeId);
				// StartCreateInstance allocates the Java object. SetHandle then binds it to this
				// instance and takes ownership of the returned local reference.
				// FinishCreateInstance runs the constructor with the arguments, so the handle is
				// already set when it receives this.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", this, __args);
			} finally {
				// These references were needed only for the constructor call. Deleting them keeps
				// local references from piling up, even when an exception is thrown.
				JNIEnv.DeleteLocalRef (native_adType);
				JNIEnv.DeleteLocalRef (native_responseUrl);
				JNIEnv.DeleteLocalRef (native_impressionURLs);
				JNIEnv.DeleteLocalRef (native_creativeId);
				// Keeps the managed list reachable until the JNI call and the cleanup above have
				// finished.
				GC.KeepAlive (impressionURLs);
			}
		}

		/// <summary>
		/// Returns the delegate that Java's getClassName is routed to, building it through
		/// JNINativeWrapper.CreateDelegate the first time it is requested.
		/// </summary>
		static Delegate GetGetClassNameHandler ()
		{
			if (cb_getClassName == null)
				cb_getClassName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClassName);
			return cb_getClassName;
		}

		/// <summary>
		/// Java-to-managed entry for getClassName. It looks up the managed peer without taking
		/// ownership of native__this, reads the virtual ClassName, and hands Java a new string
		/// local reference.
		/// </summary>
		static IntPtr n_GetClassName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ClassName);
		}

		/// <summary>
		/// Lazily builds and caches the callback for setClassName.
		/// </summary>
		static Delegate GetSetClassName_Ljava_lang_String_Handler ()
		{
			if (cb_setClassName_Ljava_lang_String_ == null)
				cb_setClassName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetClassName_Ljava_lang_String_);
			return cb_setClassName_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setClassName. It copies the Java string into a managed string,
		/// leaving the caller's reference alone, then assigns it through the virtual property.
		/// </summary>
		static void n_SetClassName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_className)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string className = JNIEnv.GetString (native_className, JniHandleOwnership.DoNotTransfer);
			__this.ClassName = className;
		}

		/// <summary>
		/// Reads and writes the Java object's className through its getter and setter.
		/// </summary>
		public virtual unsafe string ClassName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMSDKAdResponse']/method[@name='getClassName' and count(parameter)=0]"
			[Register ("getClassName", "()Ljava/lang/String;", "GetGetClassNameHandler")]
			get {
				try {
					// getClassName takes no parameters, so no argument array is passed.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getClassName.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString release the returned local reference after
					// copying the text.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMSDKAdResponse']/method[@name='setClassName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setClassName", "(Ljava/lang/String;)V", "GetSetClassName_Ljava_lang_String_Handler")]
			set {
				// The new value is passed to Java as a local reference, which the finally block
				// deletes even if setClassName throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setClassName.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for getId, in the same way as the ClassName
		/// handlers.
		/// </summary>
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Forwards Java's getId to the managed Id property and returns the value as a new Java
		/// string local reference.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Id);
		}

		/// <summary>
		/// Lazily builds and caches the callback for setId.
		/// </summary>
		static Delegate GetSetId_Ljava_lang_String_Handler ()
		{
			if (cb_setId_Ljava_lang_String_ == null)
				cb_setId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetId_Ljava_lang_String_);
			return cb_setId_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument without taking ownership of it, then assigns it to the
		/// managed Id property.
		/// </summary>
		static void n_SetId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			__this.Id = id;
		}

		/// <summary>
		/// Id follows the same get and set path as ClassName, using getId and setId.
		/// </summary>
		public virtual unsafe string Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMSDKAdResponse']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getId.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMSDKAdResponse']/method[@name='setId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setId", "(Ljava/lang/String;)V", "GetSetId_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setId.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for getParam.
		/// </summary>
		static Delegate GetGetParamHandler ()
		{
			if (cb_getParam == null)
				cb_getParam = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParam);
			return cb_getParam;
		}

		/// <summary>
		/// Forwards Java's getParam to the managed Param property and returns the result as a new
		/// string local reference.
		/// </summary>
		static IntPtr n_GetParam (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Param);
		}

		/// <summary>
		/// Lazily builds and caches the callback for setParam.
		/// </summary>
		static Delegate GetSetParam_Ljava_lang_String_Handler ()
		{
			if (cb_setParam_Ljava_lang_String_ == null)
				cb_setParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetParam_Ljava_lang_String_);
			return cb_setParam_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string and assigns it through the virtual Param property.
		/// </summary>
		static void n_SetParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_param)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string param = JNIEnv.GetString (native_param, JniHandleOwnership.DoNotTransfer);
			__this.Param = param;
		}

		/// <summary>
		/// Param follows the same get and set path as ClassName, using getParam and setParam.
		/// </summary>
		public virtual unsafe string Param {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMSDKAdResponse']/method[@name='getParam' and count(parameter)=0]"
			[Register ("getParam", "()Ljava/lang/String;", "GetGetParamHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getParam.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMSDKAdResponse']/method[@name='setParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setParam", "(Ljava/lang/String;)V", "GetSetParam_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setParam.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Only a getter callback exists for ResponseUrl, because this class exposes no setter for
		/// it.
		/// </summary>
		static Delegate GetGetResponseUrlHandler ()
		{
			if (cb_getResponseUrl == null)
				cb_getResponseUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponseUrl);
			return cb_getResponseUrl;
		}

		/// <summary>
		/// Forwards Java's getResponseUrl to the managed ResponseUrl property and returns the value
		/// as a new string local reference.
		/// </summary>
		static IntPtr n_GetResponseUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMSDKAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ResponseUrl);
		}

		/// <summary>
		/// Read-only here: the getter calls Java getResponseUrl and copies the returned string,
		/// releasing its local reference.
		/// </summary>
		public virtual unsafe string ResponseUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMSDKAdResponse']/method[@name='getResponseUrl' and count(parameter)=0]"
			[Register ("getResponseUrl", "()Ljava/lang/String;", "GetGetResponseUrlHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResponseUrl.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
