/*
 * Exposes a Java ad-response object to managed code through JNI, with size, type, content, source,
 * creative id, impression URLs and an extras map. Each property accessor and AddToExtras converts
 * its managed arguments to JNI values and calls the matching Java virtual method through the
 * shared _members table, then releases any local references it created. Calls also go the other
 * way: Java can call into a managed subclass through the static n_ methods. Each n_ method finds
 * the managed wrapper for the Java object and calls the same virtual member, so a C# override
 * answers calls made from Java. The Get...Handler methods build and cache the delegate for each of
 * these callbacks, and the Register attributes name those handlers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.UT.Adresponse {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/ut/adresponse/BaseAdResponse", DoNotGenerateAcw=true)]
	public abstract class BaseAdResponse : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref so that code in this type gets the JNI class handle for the
		/// Java class held in _members, not the one for java.lang.Object.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the runtime this class's member table, so lookups made through the base
			// Java.Lang.Object members resolve against the Java class this type wraps.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Both threshold members come from _members, which ties this managed type to its Java
			// class; the invoker type overrides ThresholdType again with its own table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Holds the method lookups for the Java class named here; each invoke below finds its Java
		/// method by a "name.signature" string. A typo in one of those strings is only detected
		/// when that member is called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/adresponse/BaseAdResponse", typeof (BaseAdResponse));

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected BaseAdResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/constructor[@name='BaseAdResponse' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.ArrayList&lt;java.lang.String&gt;'] and parameter[5][@type='java.lang.String']]"
		[Register (".ctor", "(IILjava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", "")]
		public unsafe BaseAdResponse (int width, int height, string adType, global::System.Collections.Generic.IList<string>? impressionURLs, string? creativeId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists for this instance, so a second
			// Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// These three values are local JNI references owned by this constructor, and the
			// finally block must delete each of them.
			var native_adType = JNIEnv.NewString (adType);
			// The list is passed as a java.util.ArrayList to match the fourth parameter in the
			// constructor's JNI signature.
			var native_impressionURLs = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (impressionURLs);
			var native_creativeId = JNIEnv.NewString (creativeId);
			try {
				// The slots follow the signature
				// (IILjava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V, for example
				// width 320 in slot 0 and height 50 in slot 1; reordering them would feed values
				// to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (native_adType);
				__args [3] = new JniArgumentValue (native_impressionURLs);
				__args [4] = new JniArgumentValue (native_creativeId);
				// Construction runs in two steps. StartCreateInstance is passed the runtime type
				// of this, so a managed subclass gets the Java class that matches it rather than
				// this base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// The handle is bound between the two steps, so the Java object is already linked
				// to this wrapper when FinishCreateInstance completes construction;
				// TransferLocalRef gives __r's local reference to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", this, __args);
			} finally {
				// The converted arguments are released even if creation throws, because local
				// references that are never deleted stay in the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_adType);
				JNIEnv.DeleteLocalRef (native_impressionURLs);
				JNIEnv.DeleteLocalRef (native_creativeId);
				// Keeps the managed list reachable until the Java constructor has finished with
				// the handle made from it.
				global::System.GC.KeepAlive (impressionURLs);
			}
		}

#pragma warning disable 1591

		/// <summary>
		/// Cached callback delegates for getAdContent and setAdContent; each stays null until its
		/// handler method first builds it.
		/// </summary>
		static Delegate cb_getAdContent;
		static Delegate cb_setAdContent_Ljava_lang_String_;
#pragma warning restore 1591

		/// <summary>
		/// The getter's Register attribute names this method as its handler. It builds the callback
		/// delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetGetAdContentHandler ()
		{
			if (cb_getAdContent == null)
				cb_getAdContent = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAdContent));
			return cb_getAdContent;
		}

		/// <summary>
		/// Callback for getAdContent: DoNotTransfer looks up the managed wrapper without taking
		/// over the caller's reference. It reads the virtual AdContent and returns a new Java
		/// string, which is the callback's result.
		/// </summary>
		static IntPtr n_GetAdContent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdContent);
		}

		static Delegate GetSetAdContent_Ljava_lang_String_Handler ()
		{
			if (cb_setAdContent_Ljava_lang_String_ == null)
				cb_setAdContent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetAdContent_Ljava_lang_String_));
			return cb_setAdContent_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for setAdContent: it copies the Java string into a managed string without
		/// deleting the caller's reference, then assigns it through the virtual setter.
		/// </summary>
		static void n_SetAdContent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adContent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var adContent = JNIEnv.GetString (native_adContent, JniHandleOwnership.DoNotTransfer);
			__this.AdContent = adContent;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='getAdContent' and count(parameter)=0]"
		public virtual unsafe string? AdContent {
			[Register ("getAdContent", "()Ljava/lang/String;", "GetGetAdContentHandler")]
			get {
				// InvokeVirtualObjectMethod dispatches virtually, so a subclass override of
				// getAdContent is what runs, including one written in C#, which is reached through
				// n_GetAdContent.
				const string __id = "getAdContent.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to GetString, which releases
				// it after copying the text.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='setAdContent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAdContent", "(Ljava/lang/String;)V", "GetSetAdContent_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAdContent.(Ljava/lang/String;)V";
				// The Java string is a local reference created here, so the finally block deletes
				// it whether or not the Java call throws.
				var native_adContent = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_adContent);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_adContent);
				}
			}
		}

#pragma warning disable 1591

		/// <summary>
		/// Cached callback delegates for getAdType and setAdType, built the same way as the
		/// AdContent pair.
		/// </summary>
		static Delegate cb_getAdType;
		static Delegate cb_setAdType_Ljava_lang_String_;
#pragma warning restore 1591

		static Delegate GetGetAdTypeHandler ()
		{
			if (cb_getAdType == null)
				cb_getAdType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAdType));
			return cb_getAdType;
		}

		/// <summary>
		/// Same path as n_GetAdContent: it resolves the wrapper, reads the virtual AdType and
		/// returns a new Java string.
		/// </summary>
		static IntPtr n_GetAdType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdType);
		}

		static Delegate GetSetAdType_Ljava_lang_String_Handler ()
		{
			if (cb_setAdType_Ljava_lang_String_ == null)
				cb_setAdType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetAdType_Ljava_lang_String_));
			return cb_setAdType_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string and routes it through the virtual AdType setter, so a
		/// managed override sees Java's writes.
		/// </summary>
		static void n_SetAdType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var adType = JNIEnv.GetString (native_adType, JniHandleOwnership.DoNotTransfer);
			__this.AdType = adType;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='getAdType' and count(parameter)=0]"
		public virtual unsafe string? AdType {
			[Register ("getAdType", "()Ljava/lang/String;", "GetGetAdTypeHandler")]
			get {
				const string __id = "getAdType.()Ljava/lang/String;";
				// Called with no arguments, so null is passed instead of an argument buffer.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='setAdType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAdType", "(Ljava/lang/String;)V", "GetSetAdType_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAdType.(Ljava/lang/String;)V";
				// This local string reference is owned by the setter and is deleted in the finally
				// block below.
				var native_adType = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_adType);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_adType);
				}
			}
		}

#pragma warning disable 1591

		/// <summary>
		/// Cached callback delegates for getContentSource and setContentSource.
		/// </summary>
		static Delegate cb_getContentSource;
		static Delegate cb_setContentSource_Ljava_lang_String_;
#pragma warning restore 1591

		static Delegate GetGetContentSourceHandler ()
		{
			if (cb_getContentSource == null)
				cb_getContentSource = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetContentSource));
			return cb_getContentSource;
		}

		/// <summary>
		/// Resolves the wrapper without taking over native__this, then returns ContentSource as a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetContentSource (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ContentSource);
		}

		static Delegate GetSetContentSource_Ljava_lang_String_Handler ()
		{
			if (cb_setContentSource_Ljava_lang_String_ == null)
				cb_setContentSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetContentSource_Ljava_lang_String_));
			return cb_setContentSource_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string and assigns it through the virtual ContentSource setter.
		/// </summary>
		static void n_SetContentSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentSource)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var contentSource = JNIEnv.GetString (native_contentSource, JniHandleOwnership.DoNotTransfer);
			__this.ContentSource = contentSource;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='getContentSource' and count(parameter)=0]"
		public virtual unsafe string? ContentSource {
			[Register ("getContentSource", "()Ljava/lang/String;", "GetGetContentSourceHandler")]
			get {
				const string __id = "getContentSource.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference returned by the call is consumed by GetString.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='setContentSource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setContentSource", "(Ljava/lang/String;)V", "GetSetContentSource_Ljava_lang_String_Handler")]
			set {
				const string __id = "setContentSource.(Ljava/lang/String;)V";
				// Converted first so the finally block can release it even if building the
				// arguments or the call fails.
				var native_contentSource = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_contentSource);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_contentSource);
				}
			}
		}

#pragma warning disable 1591

		/// <summary>
		/// Cached callback delegates for getCreativeId and setCreativeId; the constructor's fifth
		/// argument sets the same value on the Java side.
		/// </summary>
		static Delegate cb_getCreativeId;
		static Delegate cb_setCreativeId_Ljava_lang_String_;
#pragma warning restore 1591

		static Delegate GetGetCreativeIdHandler ()
		{
			if (cb_getCreativeId == null)
				cb_getCreativeId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCreativeId));
			return cb_getCreativeId;
		}

		/// <summary>
		/// Returns the managed CreativeId as a new Java string for Java to use.
		/// </summary>
		static IntPtr n_GetCreativeId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CreativeId);
		}

		static Delegate GetSetCreativeId_Ljava_lang_String_Handler ()
		{
			if (cb_setCreativeId_Ljava_lang_String_ == null)
				cb_setCreativeId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCreativeId_Ljava_lang_String_));
			return cb_setCreativeId_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string without deleting the caller's reference, then assigns it through
		/// the virtual CreativeId setter.
		/// </summary>
		static void n_SetCreativeId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_creativeId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var creativeId = JNIEnv.GetString (native_creativeId, JniHandleOwnership.DoNotTransfer);
			__this.CreativeId = creativeId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='getCreativeId' and count(parameter)=0]"
		public virtual unsafe string? CreativeId {
			[Register ("getCreativeId", "()Ljava/lang/String;", "GetGetCreativeIdHandler")]
			get {
				const string __id = "getCreativeId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='setCreativeId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCreativeId", "(Ljava/lang/String;)V", "GetSetCreativeId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCreativeId.(Ljava/lang/String;)V";
				// The local reference created here is deleted in the finally block whether or not
				// the call succeeds.
				var native_creativeId = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_creativeId);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_creativeId);
				}
			}
		}

#pragma warning disable 1591

		/// <summary>
		/// Cached callback delegates for getExtras and setExtras, which carry a java.util.HashMap
		/// on the Java side.
		/// </summary>
		static Delegate cb_getExtras;
		static Delegate cb_setExtras_Ljava_util_HashMap_;
#pragma warning restore 1591

		static Delegate GetGetExtrasHandler ()
		{
			if (cb_getExtras == null)
				cb_getExtras = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetExtras));
			return cb_getExtras;
		}

		/// <summary>
		/// Converts the managed dictionary returned by the virtual Extras property into a local map
		/// handle, which becomes the callback's result.
		/// </summary>
		static IntPtr n_GetExtras (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (__this.Extras);
		}

		static Delegate GetSetExtras_Ljava_util_HashMap_Handler ()
		{
			if (cb_setExtras_Ljava_util_HashMap_ == null)
				cb_setExtras_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetExtras_Ljava_util_HashMap_));
			return cb_setExtras_Ljava_util_HashMap_;
		}

		/// <summary>
		/// Wraps the incoming Java map without taking over the caller's reference, then assigns it
		/// through the virtual Extras setter.
		/// </summary>
		static void n_SetExtras_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extras)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var extras = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.FromJniHandle (native_extras, JniHandleOwnership.DoNotTransfer);
			__this.Extras = extras;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='getExtras' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? Extras {
			[Register ("getExtras", "()Ljava/util/HashMap;", "GetGetExtrasHandler")]
			get {
				const string __id = "getExtras.()Ljava/util/HashMap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned wrapper takes over the local map reference, so this getter does not
				// delete it.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='setExtras' and count(parameter)=1 and parameter[1][@type='java.util.HashMap&lt;java.lang.String, java.lang.Object&gt;']]"
			[Register ("setExtras", "(Ljava/util/HashMap;)V", "GetSetExtras_Ljava_util_HashMap_Handler")]
			set {
				const string __id = "setExtras.(Ljava/util/HashMap;)V";
				// The dictionary becomes a local map reference that must be deleted after the
				// call.
				var native_extras = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_extras);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_extras);
					// Keeps the managed dictionary reachable until the Java call has finished
					// using the handle made from it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 1591

		/// <summary>
		/// Cached callback delegates for getHeight and setHeight; ints pass through JNI directly,
		/// so these callbacks create or release no references.
		/// </summary>
		static Delegate cb_getHeight;
		static Delegate cb_setHeight_I;
#pragma warning restore 1591

		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetHeight));
			return cb_getHeight;
		}

		/// <summary>
		/// Returns the virtual Height unchanged; an int result needs no conversion.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}

		static Delegate GetSetHeight_IHandler ()
		{
			if (cb_setHeight_I == null)
				cb_setHeight_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetHeight_I));
			return cb_setHeight_I;
		}

		/// <summary>
		/// Passes the int from Java straight to the virtual Height setter.
		/// </summary>
		static void n_SetHeight_I (IntPtr jnienv, IntPtr native__this, int height)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Height = height;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='getHeight' and count(parameter)=0]"
		public virtual unsafe int Height {
			[Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()I";
				// InvokeVirtualInt32Method returns the Java int itself, so there is no handle to
				// release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='setHeight' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHeight", "(I)V", "GetSetHeight_IHandler")]
			set {
				const string __id = "setHeight.(I)V";
				// An int argument holds no JNI reference, so unlike the string setters this needs
				// no try/finally.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 1591

		/// <summary>
		/// Cached callback delegates for getImpressionURLs and setImpressionURLs, which carry a
		/// java.util.ArrayList.
		/// </summary>
		static Delegate cb_getImpressionURLs;
		static Delegate cb_setImpressionURLs_Ljava_util_ArrayList_;
#pragma warning restore 1591

		static Delegate GetGetImpressionURLsHandler ()
		{
			if (cb_getImpressionURLs == null)
				cb_getImpressionURLs = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetImpressionURLs));
			return cb_getImpressionURLs;
		}

		/// <summary>
		/// Converts the managed list from the virtual ImpressionURLs property into a local list
		/// handle, which is returned to Java.
		/// </summary>
		static IntPtr n_GetImpressionURLs (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (__this.ImpressionURLs);
		}

		static Delegate GetSetImpressionURLs_Ljava_util_ArrayList_Handler ()
		{
			if (cb_setImpressionURLs_Ljava_util_ArrayList_ == null)
				cb_setImpressionURLs_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetImpressionURLs_Ljava_util_ArrayList_));
			return cb_setImpressionURLs_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Wraps the incoming Java list without taking over the caller's reference, then assigns it
		/// through the virtual setter.
		/// </summary>
		static void n_SetImpressionURLs_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_impressionURLs)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var impressionURLs = global::Android.Runtime.JavaList<string?>.FromJniHandle (native_impressionURLs, JniHandleOwnership.DoNotTransfer);
			__this.ImpressionURLs = impressionURLs;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='getImpressionURLs' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<string?>? ImpressionURLs {
			[Register ("getImpressionURLs", "()Ljava/util/ArrayList;", "GetGetImpressionURLsHandler")]
			get {
				const string __id = "getImpressionURLs.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle takes over the local reference returned by the call, so the getter
				// does not delete it.
				return global::Android.Runtime.JavaList<string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='setImpressionURLs' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList&lt;java.lang.String&gt;']]"
			[Register ("setImpressionURLs", "(Ljava/util/ArrayList;)V", "GetSetImpressionURLs_Ljava_util_ArrayList_Handler")]
			set {
				const string __id = "setImpressionURLs.(Ljava/util/ArrayList;)V";
				// This local list reference is deleted in the finally block below.
				var native_impressionURLs = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_impressionURLs);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_impressionURLs);
					// Keeps the managed list reachable until the Java call is done with the handle
					// made from it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 1591

		/// <summary>
		/// Cached callback delegates for getWidth and setWidth.
		/// </summary>
		static Delegate cb_getWidth;
		static Delegate cb_setWidth_I;
#pragma warning restore 1591

		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetWidth));
			return cb_getWidth;
		}

		/// <summary>
		/// Returns the virtual Width unchanged, as n_GetHeight does for Height.
		/// </summary>
		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}

		static Delegate GetSetWidth_IHandler ()
		{
			if (cb_setWidth_I == null)
				cb_setWidth_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetWidth_I));
			return cb_setWidth_I;
		}

		/// <summary>
		/// Passes the Java int straight to the virtual Width setter.
		/// </summary>
		static void n_SetWidth_I (IntPtr jnienv, IntPtr native__this, int width)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Width = width;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='getWidth' and count(parameter)=0]"
		public virtual unsafe int Width {
			[Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()I";
				// The int comes back directly, with no reference to manage.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='setWidth' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setWidth", "(I)V", "GetSetWidth_IHandler")]
			set {
				const string __id = "setWidth.(I)V";
				// The value goes into the buffer as-is, and nothing needs releasing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 1591

		/// <summary>
		/// Cached callback delegate for addToExtras, which takes a key and a value.
		/// </summary>
		static Delegate cb_addToExtras_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning restore 1591

		/// <summary>
		/// AddToExtras's Register attribute names this handler; the delegate is built on the first
		/// call and reused after that.
		/// </summary>
		static Delegate GetAddToExtras_Ljava_lang_String_Ljava_lang_Object_Handler ()
		{
			if (cb_addToExtras_Ljava_lang_String_Ljava_lang_Object_ == null)
				cb_addToExtras_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_AddToExtras_Ljava_lang_String_Ljava_lang_Object_));
			return cb_addToExtras_Ljava_lang_String_Ljava_lang_Object_;
		}

		/// <summary>
		/// Callback for addToExtras: it copies the key string, then gets a managed wrapper for the
		/// value object. Neither step takes over the caller's reference, and the call then goes to
		/// the virtual AddToExtras.
		/// </summary>
		static void n_AddToExtras_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			var value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.AddToExtras (key, value);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut.adresponse']/class[@name='BaseAdResponse']/method[@name='addToExtras' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[Register ("addToExtras", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetAddToExtras_Ljava_lang_String_Ljava_lang_Object_Handler")]
		public virtual unsafe void AddToExtras (string? key, global::Java.Lang.Object? value)
		{
			const string __id = "addToExtras.(Ljava/lang/String;Ljava/lang/Object;)V";
			var native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				// A null value becomes a zero handle. Otherwise the value's own Handle is passed
				// directly, so no local reference is created for it and only native_key needs
				// deleting.
				__args [1] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				// Keeps value, and so its Handle, reachable until the Java method has returned.
				global::System.GC.KeepAlive (value);
			}
		}
	}
}
