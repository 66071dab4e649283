/*
 * Mirrors the Java enum ResultCode. Each named property reads the matching Java static field on
 * every access and wraps it, so no constant is cached on the managed side. ValueOf looks a
 * constant up by its Java name, and Values returns all constants as a managed array. All access
 * goes through the shared _members table bound to the Java class. Other bindings, such as
 * RequestManager.Failed and the ResponseUrl.Builder constructor, take these values by their JNI
 * handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResultCode']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/ResultCode", DoNotGenerateAcw=true)]
	public sealed partial class ResultCode : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResultCode']/field[@name='INTERNAL_ERROR']"
		[Register ("INTERNAL_ERROR")]
		public static global::Com.Briritro.Opensdk.ResultCode InternalError {
			get {
				// Reads the static field by name and JNI type and hands the field's local
				// reference to the returned wrapper; each access repeats the JNI read.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (_members.StaticFields.GetObjectValue ("INTERNAL_ERROR.Lcom/briritro/opensdk/ResultCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResultCode']/field[@name='INVALID_REQUEST']"
		[Register ("INVALID_REQUEST")]
		public static global::Com.Briritro.Opensdk.ResultCode InvalidRequest {
			get {
				// Same field-read pattern as InternalError, applied to INVALID_REQUEST.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (_members.StaticFields.GetObjectValue ("INVALID_REQUEST.Lcom/briritro/opensdk/ResultCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResultCode']/field[@name='MEDIATED_SDK_UNAVAILABLE']"
		[Register ("MEDIATED_SDK_UNAVAILABLE")]
		public static global::Com.Briritro.Opensdk.ResultCode MediatedSdkUnavailable {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (_members.StaticFields.GetObjectValue ("MEDIATED_SDK_UNAVAILABLE.Lcom/briritro/opensdk/ResultCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResultCode']/field[@name='NETWORK_ERROR']"
		[Register ("NETWORK_ERROR")]
		public static global::Com.Briritro.Opensdk.ResultCode NetworkError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (_members.StaticFields.GetObjectValue ("NETWORK_ERROR.Lcom/briritro/opensdk/ResultCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResultCode']/field[@name='SUCCESS']"
		[Register ("SUCCESS")]
		public static global::Com.Briritro.Opensdk.ResultCode Success {
			get {
				// The text before the dot is the Java field name and the text after it is the JNI
				// type descriptor; both must match the Java class, or the field lookup throws.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (_members.StaticFields.GetObjectValue ("SUCCESS.Lcom/briritro/opensdk/ResultCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResultCode']/field[@name='UNABLE_TO_FILL']"
		[Register ("UNABLE_TO_FILL")]
		public static global::Com.Briritro.Opensdk.ResultCode UnableToFill {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (_members.StaticFields.GetObjectValue ("UNABLE_TO_FILL.Lcom/briritro/opensdk/ResultCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class reference for com/briritro/opensdk/ResultCode, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// All static field reads and static method calls above and below resolve through this
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ResultCode", typeof (ResultCode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This can never be called as there're no non-default constructors.
		internal ResultCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResultCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/briritro/opensdk/ResultCode;", "")]
		public static unsafe global::Com.Briritro.Opensdk.ResultCode ValueOf (string name)
		{
			// A local Java string for the name, deleted in finally once valueOf returns or throws.
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// As with any Java enum, a name that matches no constant makes valueOf throw
				// IllegalArgumentException, which reaches managed code as an exception. For
				// example, ValueOf("SUCCESS") yields the same constant as Success, while
				// ValueOf("Success") throws because the match is case-sensitive.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/briritro/opensdk/ResultCode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResultCode> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResultCode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/briritro/opensdk/ResultCode;", "")]
		public static unsafe global::Com.Briritro.Opensdk.ResultCode[] Values ()
		{
			try {
				// Java's values() returns a new array each call, in declaration order.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/briritro/opensdk/ResultCode;", null);
				// Converts the Java array into a managed ResultCode[] and takes ownership of the
				// array's local reference.
				return (global::Com.Briritro.Opensdk.ResultCode[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Briritro.Opensdk.ResultCode));
			} finally {
			}
		}

	}
}
