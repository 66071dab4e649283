/*
 * Exposes the Java enum com/briritro/opensdk/utils/HttpErrorCode to managed code: six static
 * properties return its constants, ValueOf finds one by name and Values lists them all. Each
 * access calls into Java through the shared _members table and wraps the result as a managed peer.
 * Instances come only from Java, since no constructor here creates one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HttpErrorCode']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/utils/HttpErrorCode", DoNotGenerateAcw=true)]
	public sealed class HttpErrorCode : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HttpErrorCode']/field[@name='CONNECTION_FAILURE']"
		[Register ("CONNECTION_FAILURE")]
		public static global::Com.Briritro.Opensdk.Utils.HttpErrorCode ConnectionFailure {
			// Reads the Java static field on every access rather than caching it. The key is the
			// field name joined to its JNI type, and TransferLocalRef lets the wrapper release the
			// local reference it receives.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HttpErrorCode> (_members.StaticFields.GetObjectValue ("CONNECTION_FAILURE.Lcom/briritro/opensdk/utils/HttpErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HttpErrorCode']/field[@name='HTTP_PROTOCOL_ERROR']"
		[Register ("HTTP_PROTOCOL_ERROR")]
		public static global::Com.Briritro.Opensdk.Utils.HttpErrorCode HttpProtocolError {
			get {
				// Same per-access read as ConnectionFailure, for HTTP_PROTOCOL_ERROR.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HttpErrorCode> (_members.StaticFields.GetObjectValue ("HTTP_PROTOCOL_ERROR.Lcom/briritro/opensdk/utils/HttpErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HttpErrorCode']/field[@name='NO_HTTP_RESPONSE']"
		[Register ("NO_HTTP_RESPONSE")]
		public static global::Com.Briritro.Opensdk.Utils.HttpErrorCode NoHttpResponse {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HttpErrorCode> (_members.StaticFields.GetObjectValue ("NO_HTTP_RESPONSE.Lcom/briritro/opensdk/utils/HttpErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HttpErrorCode']/field[@name='TRANSPORT_ERROR']"
		[Register ("TRANSPORT_ERROR")]
		public static global::Com.Briritro.Opensdk.Utils.HttpErrorCode TransportError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HttpErrorCode> (_members.StaticFields.GetObjectValue ("TRANSPORT_ERROR.Lcom/briritro/opensdk/utils/HttpErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HttpErrorCode']/field[@name='UNKNOWN_ERROR']"
		[Register ("UNKNOWN_ERROR")]
		public static global::Com.Briritro.Opensdk.Utils.HttpErrorCode UnknownError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HttpErrorCode> (_members.StaticFields.GetObjectValue ("UNKNOWN_ERROR.Lcom/briritro/opensdk/utils/HttpErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HttpErrorCode']/field[@name='URI_SYNTAX_ERROR']"
		[Register ("URI_SYNTAX_ERROR")]
		public static global::Com.Briritro.Opensdk.Utils.HttpErrorCode UriSyntaxError {
			get {
				// Same per-access read, for URI_SYNTAX_ERROR.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HttpErrorCode> (_members.StaticFields.GetObjectValue ("URI_SYNTAX_ERROR.Lcom/briritro/opensdk/utils/HttpErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle of the Java class com/briritro/opensdk/utils/HttpErrorCode, shared through
		/// _members. Other generated bindings use this when they need the class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType give the runtime this enum's Java class and managed
			// type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java constant; Java enums cannot be instantiated from outside, so
		/// nothing here calls a Java constructor.
		/// </summary>
		internal HttpErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Class lookup and member cache for the enum; every property and method in this class
		/// resolves through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/briritro/opensdk/utils/HttpErrorCode", typeof (global::Com.Briritro.Opensdk.Utils.HttpErrorCode));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HttpErrorCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/briritro/opensdk/utils/HttpErrorCode;", "")]
		public static unsafe global::Com.Briritro.Opensdk.Utils.HttpErrorCode ValueOf (string name)
		{
			// The name becomes a Java string local reference, deleted in finally even when valueOf
			// throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf needs the exact constant name, such as TRANSPORT_ERROR; an
				// unknown name makes Java throw IllegalArgumentException, which reaches the caller
				// as a Java exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/briritro/opensdk/utils/HttpErrorCode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.HttpErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the name string whether or not the lookup succeeded.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HttpErrorCode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/briritro/opensdk/utils/HttpErrorCode;", "")]
		public static unsafe global::Com.Briritro.Opensdk.Utils.HttpErrorCode[] Values ()
		{
			// Key: the values method name joined to its JNI signature, which returns an
			// HttpErrorCode array.
			const string __id = "values.()[Lcom/briritro/opensdk/utils/HttpErrorCode;";
			try {
				// Java's values() returns a new array of every constant in declaration order on
				// each call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The Java array is turned into a managed array of wrappers and its local
				// reference released.
				return (global::Com.Briritro.Opensdk.Utils.HttpErrorCode[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Briritro.Opensdk.Utils.HttpErrorCode));
			} finally {
			}
		}

	}
}
