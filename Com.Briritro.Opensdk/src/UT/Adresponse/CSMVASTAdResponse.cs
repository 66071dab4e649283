/*
 * Lets managed code create a Java VAST-style ad-response object and use its JSON content,
 * identifiers, integer fields and a string-returning method through JNI. Managed accessors invoke
 * Java methods by "name.signature" through the shared _members table. The static n_ methods carry
 * Java calls back to the matching virtual managed members, and each Get...Handler method caches
 * its delegate in a cb_ field after first use. String arguments become local references that are
 * deleted after each call. Integer values pass straight through, and the JSONObject setter passes
 * the peer's existing handle, so neither creates a reference to delete.
 */
using Android.Runtime;
using Java.Interop;
using Org.Json;
using System;
using System.Collections.Generic;

namespace Com.Briritro.Opensdk.UT.Adresponse {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/ut/adresponse/CSMVASTAdResponse", DoNotGenerateAcw=true)]
	public class CSMVASTAdResponse : global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse {
		/// <summary>
		/// Cached callback delegates, null until the matching Get...Handler method first builds
		/// them. The Tag_id and Timeout_ms delegates carry int values directly, while the others
		/// carry JNI handles.
		/// </summary>
		static Delegate cb_getAdJSONContent;
		static Delegate cb_setAdJSONContent_Lorg_json_JSONObject_;
		static Delegate cb_getAuction_id;
		static Delegate cb_setAuction_id_Ljava_lang_String_;
		static Delegate cb_getTag_id;
		static Delegate cb_setTag_id_I;
		static Delegate cb_getTimeout_ms;
		static Delegate cb_setTimeout_ms_I;
		static Delegate cb_getUuid;
		static Delegate cb_getCSMVASTAdResponse;

		/// <summary>
		/// This is the JNI class handle for com/briritro/opensdk/ut/adresponse/CSMVASTAdResponse.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Returns the JNI class handle held in _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the per-class member table, so inherited invocation code resolves methods
			// against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Points the runtime at this class's JNI handle.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Gives the managed type paired with the Java class in _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. The transfer value decides whether this instance
		/// takes over the reference.
		/// </summary>
		protected CSMVASTAdResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Pairs the Java class name with this managed type. Every lookup below is keyed by a
		/// method-and-signature string in this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/adresponse/CSMVASTAdResponse", typeof (CSMVASTAdResponse));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']/constructor[@name='CSMVASTAdResponse' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.ArrayList&lt;java.lang.String&gt;'] and parameter[5][@type='java.lang.String']]"
		[Register (".ctor", "(IILjava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", "")]
		public unsafe CSMVASTAdResponse (int width, int height, string adType, global::System.Collections.Generic.IList<string> impressionURLs, string creativeId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, no second Java object is created for this
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			// Unlike the SDK response constructor, this one takes no responseUrl, so only two
			// strings and one list are converted to local references.
			IntPtr native_adType = global::Android.Runtime.JNIEnv.NewString (adType);
			IntPtr native_impressionURLs = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (impressionURLs);
			IntPtr native_creativeId = global::Android.Runtime.JNIEnv.NewString (creativeId);
			try {
				// Five slots in signature order: width, height, adType, impressionURLs,
				// creativeId. This order must match the signature string exactly.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (width);
				__args [1] = new global::Java.Interop.JniArgumentValue (height);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_adType);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_impressionURLs);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_creativeId);
				// The Java object is allocated first, then bound to this instance, taking
				// ownership of the local reference. Only then does FinishCreateInstance run the
				// constructor on it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the three temporary argument references whether construction succeeded
				// or threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adType);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_impressionURLs);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_creativeId);
				// Keeps the managed list reachable until the JNI work above has finished.
				global::System.GC.KeepAlive (impressionURLs);
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for getAdJSONContent.
		/// </summary>
		static Delegate GetGetAdJSONContentHandler ()
		{
			if (cb_getAdJSONContent == null)
				cb_getAdJSONContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdJSONContent);
			return cb_getAdJSONContent;
		}

		/// <summary>
		/// Java-to-managed entry for getAdJSONContent. It returns a new local reference to the Java
		/// object behind the managed JSONObject peer.
		/// </summary>
		static IntPtr n_GetAdJSONContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AdJSONContent);
		}

		/// <summary>
		/// Lazily builds and caches the callback for setAdJSONContent.
		/// </summary>
		static Delegate GetSetAdJSONContent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_setAdJSONContent_Lorg_json_JSONObject_ == null)
				cb_setAdJSONContent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdJSONContent_Lorg_json_JSONObject_);
			return cb_setAdJSONContent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed entry for setAdJSONContent. It wraps the incoming Java JSONObject as a
		/// managed peer without taking ownership of the caller's reference.
		/// </summary>
		static void n_SetAdJSONContent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adContent)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject adContent = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_adContent, JniHandleOwnership.DoNotTransfer);
			__this.AdJSONContent = adContent;
		}

		/// <summary>
		/// Exposes the Java object's JSON content as an Org.Json.JSONObject peer.
		/// </summary>
		public virtual unsafe global::Org.Json.JSONObject AdJSONContent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']/method[@name='getAdJSONContent' and count(parameter)=0]"
			[Register ("getAdJSONContent", "()Lorg/json/JSONObject;", "GetGetAdJSONContentHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAdJSONContent.()Lorg/json/JSONObject;", this, null);
					// TransferLocalRef hands the returned local reference to the managed peer, so
					// no separate release is needed here.
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']/method[@name='setAdJSONContent' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[Register ("setAdJSONContent", "(Lorg/json/JSONObject;)V", "GetSetAdJSONContent_Lorg_json_JSONObject_Handler")]
			set {
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// Passes the peer's existing handle directly, with no new reference created,
					// and a null value is sent as a zero handle. That is why the finally block
					// deletes nothing.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAdJSONContent.(Lorg/json/JSONObject;)V", this, __args);
				} finally {
					// Keeps the JSONObject peer reachable until the Java call returns, so its
					// handle stays valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for getAuction_id.
		/// </summary>
		static Delegate GetGetAuction_idHandler ()
		{
			if (cb_getAuction_id == null)
				cb_getAuction_id = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAuction_id);
			return cb_getAuction_id;
		}

		/// <summary>
		/// Forwards Java's getAuction_id to the managed Auction_id property and returns the value
		/// as a new string local reference.
		/// </summary>
		static IntPtr n_GetAuction_id (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Auction_id);
		}

		/// <summary>
		/// Lazily builds and caches the callback for setAuction_id.
		/// </summary>
		static Delegate GetSetAuction_id_Ljava_lang_String_Handler ()
		{
			if (cb_setAuction_id_Ljava_lang_String_ == null)
				cb_setAuction_id_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAuction_id_Ljava_lang_String_);
			return cb_setAuction_id_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string without owning it and assigns it through the virtual Auction_id
		/// property.
		/// </summary>
		static void n_SetAuction_id_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_auction_id)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string auction_id = JNIEnv.GetString (native_auction_id, JniHandleOwnership.DoNotTransfer);
			__this.Auction_id = auction_id;
		}

		/// <summary>
		/// Auction_id reads and writes a string through getAuction_id and setAuction_id.
		/// </summary>
		public virtual unsafe string Auction_id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']/method[@name='getAuction_id' and count(parameter)=0]"
			[Register ("getAuction_id", "()Ljava/lang/String;", "GetGetAuction_idHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAuction_id.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']/method[@name='setAuction_id' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAuction_id", "(Ljava/lang/String;)V", "GetSetAuction_id_Ljava_lang_String_Handler")]
			set {
				// The value is converted to a local reference for the call and deleted in the
				// finally block, even if Java throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAuction_id.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Lazily builds and caches the getTag_id callback, whose delegate returns int directly.
		/// </summary>
		static Delegate GetGetTag_idHandler ()
		{
			if (cb_getTag_id == null)
				cb_getTag_id = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTag_id);
			return cb_getTag_id;
		}

		/// <summary>
		/// Returns the managed Tag_id value as a plain int. No handle conversion is needed.
		/// </summary>
		static int n_GetTag_id (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Tag_id;
		}

		/// <summary>
		/// Lazily builds and caches the setTag_id callback.
		/// </summary>
		static Delegate GetSetTag_id_IHandler ()
		{
			if (cb_setTag_id_I == null)
				cb_setTag_id_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTag_id_I);
			return cb_setTag_id_I;
		}

		/// <summary>
		/// Assigns the int from Java straight to the virtual Tag_id property.
		/// </summary>
		static void n_SetTag_id_I (IntPtr jnienv, IntPtr native__this, int tag_id)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Tag_id = tag_id;
		}

		/// <summary>
		/// Tag_id is an int, so neither accessor creates or deletes a JNI reference.
		/// </summary>
		public virtual unsafe int Tag_id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']/method[@name='getTag_id' and count(parameter)=0]"
			[Register ("getTag_id", "()I", "GetGetTag_idHandler")]
			get {
				try {
					 // InvokeVirtualInt32Method returns the Java int directly, leaving nothing to
					 // release in the finally block.
					 int __retval = _members.InstanceMethods.InvokeVirtualInt32Method ("getTag_id.()I", this, null);
					return __retval;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']/method[@name='setTag_id' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTag_id", "(I)V", "GetSetTag_id_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int goes into the argument slot by value, so no local reference is
					// created.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTag_id.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily builds and caches the getTimeout_ms callback, which returns int.
		/// </summary>
		static Delegate GetGetTimeout_msHandler ()
		{
			if (cb_getTimeout_ms == null)
				cb_getTimeout_ms = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeout_ms);
			return cb_getTimeout_ms;
		}

		/// <summary>
		/// Returns the managed Timeout_ms value as a plain int.
		/// </summary>
		static int n_GetTimeout_ms (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Timeout_ms;
		}

		/// <summary>
		/// Lazily builds and caches the setTimeout_ms callback.
		/// </summary>
		static Delegate GetSetTimeout_ms_IHandler ()
		{
			if (cb_setTimeout_ms_I == null)
				cb_setTimeout_ms_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTimeout_ms_I);
			return cb_setTimeout_ms_I;
		}

		/// <summary>
		/// Assigns the int from Java straight to the virtual Timeout_ms property.
		/// </summary>
		static void n_SetTimeout_ms_I (IntPtr jnienv, IntPtr native__this, int timeout_ms)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Timeout_ms = timeout_ms;
		}

		/// <summary>
		/// Timeout_ms is an int exchanged by value in both directions, with no reference cleanup
		/// needed.
		/// </summary>
		public virtual unsafe int Timeout_ms {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']/method[@name='getTimeout_ms' and count(parameter)=0]"
			[Register ("getTimeout_ms", "()I", "GetGetTimeout_msHandler")]
			get {
				try {
					 // The Java int is returned unchanged.
					 int __retval = _members.InstanceMethods.InvokeVirtualInt32Method ("getTimeout_ms.()I", this, null);
					return __retval;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']/method[@name='setTimeout_ms' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTimeout_ms", "(I)V", "GetSetTimeout_ms_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value is placed in the argument slot by value, so nothing is deleted
					// afterward.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTimeout_ms.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Only a getter callback exists for Uuid, because this class exposes no setter for it.
		/// </summary>
		static Delegate GetGetUuidHandler ()
		{
			if (cb_getUuid == null)
				cb_getUuid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUuid);
			return cb_getUuid;
		}

		/// <summary>
		/// Forwards Java's getUuid to the managed Uuid property and returns the result as a new
		/// string local reference.
		/// </summary>
		static IntPtr n_GetUuid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Uuid);
		}

		/// <summary>
		/// Read-only here: the getter calls Java getUuid and copies the returned string, releasing
		/// its local reference.
		/// </summary>
		public virtual unsafe string Uuid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']/method[@name='getUuid' and count(parameter)=0]"
			[Register ("getUuid", "()Ljava/lang/String;", "GetGetUuidHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getUuid.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for getCSMVASTAdResponse.
		/// </summary>
		static Delegate GetGetCSMVASTAdResponseHandler ()
		{
			if (cb_getCSMVASTAdResponse == null)
				cb_getCSMVASTAdResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCSMVASTAdResponse);
			return cb_getCSMVASTAdResponse;
		}

		/// <summary>
		/// Java-to-managed entry that calls the virtual GetCSMVASTAdResponse method and returns its
		/// string as a new Java local reference.
		/// </summary>
		static IntPtr n_GetCSMVASTAdResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.CSMVASTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetCSMVASTAdResponse ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='CSMVASTAdResponse']/method[@name='getCSMVASTAdResponse' and count(parameter)=0]"
		[Register ("getCSMVASTAdResponse", "()Ljava/lang/String;", "GetGetCSMVASTAdResponseHandler")]
		public virtual unsafe string GetCSMVASTAdResponse ()
		{
			try {
				// The Java method takes no parameters, so no argument array is passed. The
				// returned string is copied, and its local reference is released by
				// TransferLocalRef.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCSMVASTAdResponse.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
