/*
 * Binds the Java class com/briritro/opensdk/utils/HTTPGet, an Android AsyncTask subclass, so
 * managed code can subclass it or call it. Calls go both ways. Managed methods send calls to Java
 * through the shared _members table, keyed by name plus JNI signature. Each static n_ method takes
 * a call from Java, finds the managed peer for the Java handle and runs the managed member, so an
 * override of Url, DoInBackground, OnCancelled or OnPostExecute is what Java executes.
 * HTTPGetInvoker wraps Java instances with no managed subclass and forwards the abstract members
 * to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HTTPGet']"
	[Register ("com/briritro/opensdk/utils/HTTPGet", DoNotGenerateAcw=true)]
	public abstract class HTTPGet : global::Android.OS.AsyncTask {
		/// <summary>
		/// Java reads this through getUrl; a managed subclass must supply it, and n_GetUrl turns
		/// the returned value into a Java string.
		/// </summary>
		protected abstract string Url {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HTTPGet']/method[@name='getUrl' and count(parameter)=0]"
			[Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HTTPGet']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.utils.HTTPResponse']]"
		[Register ("onPostExecute", "(Lcom/briritro/opensdk/utils/HTTPResponse;)V", "GetOnPostExecute_Lcom_briritro_opensdk_utils_HTTPResponse_Handler")]
		protected abstract void OnPostExecute (global::Com.Briritro.Opensdk.Utils.HTTPResponse p0);

		/// <summary>
		/// Holds the getUrl callback delegate once GetGetUrlHandler has built it, so later requests
		/// reuse it.
		/// </summary>
		static Delegate cb_getUrl;
#pragma warning disable 0169
		/// <summary>
		/// Gives the runtime the delegate for Java's getUrl, named in the Register attribute on
		/// Url; it is built only while the field is still null and the stored one is returned after
		/// that.
		/// </summary>
		static Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl == null)
				cb_getUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrl);
			return cb_getUrl;
		}

		/// <summary>
		/// DoNotTransfer leaves the incoming this reference owned by Java; the managed Url value
		/// goes back as a new Java string local reference, which becomes getUrl's return value.
		/// </summary>
		static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.Utils.HTTPGet __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HTTPGet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Url);
		}
#pragma warning restore 0169

		static Delegate cb_doInBackground_arrayLjava_lang_Void_;
#pragma warning disable 0169
		static Delegate GetDoInBackground_arrayLjava_lang_Void_Handler ()
		{
			if (cb_doInBackground_arrayLjava_lang_Void_ == null)
				cb_doInBackground_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DoInBackground_arrayLjava_lang_Void_);
			return cb_doInBackground_arrayLjava_lang_Void_;
		}

		/// <summary>
		/// Java's doInBackground lands here. The Java Void array is copied into a managed array and
		/// the virtual DoInBackground runs, reaching a subclass override if one exists. The managed
		/// array is then copied back so element changes reach the Java caller, and the HTTPResponse
		/// goes back as a local reference.
		/// </summary>
		static IntPtr n_DoInBackground_arrayLjava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Briritro.Opensdk.Utils.HTTPGet __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HTTPGet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Void[] p0 = (global::Java.Lang.Void[]) JNIEnv.GetArray (native__params, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Void));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoInBackground (p0));
			// With no managed array there is nothing to copy back.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native__params);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HTTPGet']/method[@name='doInBackground' and count(parameter)=1 and parameter[1][@type='java.lang.Void...']]"
		[Register ("doInBackground", "([Ljava/lang/Void;)Lcom/briritro/opensdk/utils/HTTPResponse;", "GetDoInBackground_arrayLjava_lang_Void_Handler")]
		protected virtual unsafe global::Com.Briritro.Opensdk.Utils.HTTPResponse DoInBackground (params global::Java.Lang.Void[] @params)
		{
			// Key into _members: the Java method name joined to its JNI signature, taking a Void
			// array and returning HTTPResponse.
			const string __id = "doInBackground.([Ljava/lang/Void;)Lcom/briritro/opensdk/utils/HTTPResponse;";
			// The managed array becomes a new Java array local reference, which the finally block
			// copies back and deletes.
			IntPtr native_params = JNIEnv.NewArray (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_params);
				// InvokeVirtualObjectMethod calls virtually when this object's type is HTTPGet
				// itself and non-virtually otherwise, so base.DoInBackground from a managed
				// override reaches Java's implementation instead of looping back into the
				// override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper to release; a
				// Java null comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HTTPResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back and release happen only for a non-null array, so changes Java made to
				// the elements show up in the caller's array.
				if (@params != null) {
					JNIEnv.CopyArray (native_params, @params);
					JNIEnv.DeleteLocalRef (native_params);
				}
				// Keeps the managed array reachable until the Java call has returned.
				GC.KeepAlive (@params);
			}
		}

		static Delegate cb_onCancelled_Lcom_briritro_opensdk_utils_HTTPResponse_;
#pragma warning disable 0169
		static Delegate GetOnCancelled_Lcom_briritro_opensdk_utils_HTTPResponse_Handler ()
		{
			if (cb_onCancelled_Lcom_briritro_opensdk_utils_HTTPResponse_ == null)
				cb_onCancelled_Lcom_briritro_opensdk_utils_HTTPResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCancelled_Lcom_briritro_opensdk_utils_HTTPResponse_);
			return cb_onCancelled_Lcom_briritro_opensdk_utils_HTTPResponse_;
		}

		/// <summary>
		/// Java's onCancelled arrives here and runs the managed OnCancelled, which a subclass may
		/// override; a null Java response arrives as null.
		/// </summary>
		static void n_OnCancelled_Lcom_briritro_opensdk_utils_HTTPResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Com.Briritro.Opensdk.Utils.HTTPGet __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HTTPGet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.Utils.HTTPResponse response = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HTTPResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnCancelled (response);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HTTPGet']/method[@name='onCancelled' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.utils.HTTPResponse']]"
		[Register ("onCancelled", "(Lcom/briritro/opensdk/utils/HTTPResponse;)V", "GetOnCancelled_Lcom_briritro_opensdk_utils_HTTPResponse_Handler")]
		protected virtual unsafe void OnCancelled (global::Com.Briritro.Opensdk.Utils.HTTPResponse response)
		{
			const string __id = "onCancelled.(Lcom/briritro/opensdk/utils/HTTPResponse;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null response is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				// Same virtual or non-virtual choice as DoInBackground, so base.OnCancelled from
				// an override runs Java's onCancelled.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the raw handle went to Java, so this keeps the response wrapper alive until
				// the call ends.
				GC.KeepAlive (response);
			}
		}

		static Delegate cb_onPostExecute_Lcom_briritro_opensdk_utils_HTTPResponse_;
#pragma warning disable 0169
		static Delegate GetOnPostExecute_Lcom_briritro_opensdk_utils_HTTPResponse_Handler ()
		{
			if (cb_onPostExecute_Lcom_briritro_opensdk_utils_HTTPResponse_ == null)
				cb_onPostExecute_Lcom_briritro_opensdk_utils_HTTPResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPostExecute_Lcom_briritro_opensdk_utils_HTTPResponse_);
			return cb_onPostExecute_Lcom_briritro_opensdk_utils_HTTPResponse_;
		}

		/// <summary>
		/// Java's onPostExecute lands here; OnPostExecute is abstract on HTTPGet, so the call runs
		/// the override of the managed type wrapping this Java object.
		/// </summary>
		static void n_OnPostExecute_Lcom_briritro_opensdk_utils_HTTPResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Briritro.Opensdk.Utils.HTTPGet __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HTTPGet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Briritro.Opensdk.Utils.HTTPResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HTTPResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPostExecute (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Handle of the Java class com/briritro/opensdk/utils/HTTPGet; new hides AsyncTask's
		/// class_ref so code using this type gets HTTPGet's class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Points the inherited Java.Lang.Object machinery at this class's member table instead
			// of AsyncTask's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType give the runtime HTTPGet's Java class and managed
			// type as this binding's place in the hierarchy.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference. HTTPGetInvoker goes through here.
		/// </summary>
		protected HTTPGet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared lookup table: name-plus-signature strings resolve against
		/// com/briritro/opensdk/utils/HTTPGet and are served from here by every member above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/utils/HTTPGet", typeof (HTTPGet));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HTTPGet']/constructor[@name='HTTPGet' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HTTPGet () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this peer, no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass get an instance of its own Java class
				// instead of plain HTTPGet. The handle is set before FinishCreateInstance runs the
				// Java ()V constructor, so callbacks made during construction find this peer.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Concrete form of the abstract HTTPGet, used to wrap Java objects whose class has no managed
	/// subclass; each override calls the Java object's implementation.
	/// </summary>
	[global::Android.Runtime.Register ("com/briritro/opensdk/utils/HTTPGet", DoNotGenerateAcw=true)]
	internal class HTTPGetInvoker : HTTPGet {

		public HTTPGetInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Own table bound to HTTPGetInvoker, so ManagedPeerType reports this type rather than
		/// HTTPGet.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/utils/HTTPGet", typeof (HTTPGetInvoker));

		protected override unsafe string Url {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HTTPGet']/method[@name='getUrl' and count(parameter)=0]"
			[Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
			get {
				const string __id = "getUrl.()Ljava/lang/String;";
				try {
					// InvokeAbstractObjectMethod always dispatches virtually, running the Java
					// object's own getUrl.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Converts the Java string and releases its local reference; a Java null comes
					// back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HTTPGet']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.utils.HTTPResponse']]"
		[Register ("onPostExecute", "(Lcom/briritro/opensdk/utils/HTTPResponse;)V", "GetOnPostExecute_Lcom_briritro_opensdk_utils_HTTPResponse_Handler")]
		protected override unsafe void OnPostExecute (global::Com.Briritro.Opensdk.Utils.HTTPResponse p0)
		{
			const string __id = "onPostExecute.(Lcom/briritro/opensdk/utils/HTTPResponse;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Overrides AsyncTask's doInBackground taking and returning Object and forwards it to the
		/// Java object; the Void-typed DoInBackground above is a separate overload.
		/// </summary>
		[Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
		protected override unsafe global::Java.Lang.Object DoInBackground (params global::Java.Lang.Object[] @params)
		{
			const string __id = "doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;";
			IntPtr native_params = JNIEnv.NewArray (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_params);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (@params != null) {
					// The Java array is copied back and released only when a managed array was
					// given.
					JNIEnv.CopyArray (native_params, @params);
					JNIEnv.DeleteLocalRef (native_params);
				}
				GC.KeepAlive (@params);
			}
		}

	}
}
