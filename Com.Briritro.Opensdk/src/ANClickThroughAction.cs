/*
 * Exposes the Java enum com/briritro/opensdk/ANClickThroughAction to managed code as a sealed
 * wrapper over a JNI reference. One static JniPeerMembers instance caches the Java class and
 * serves every member here: the class handle, the static valueOf and values methods, and the three
 * constant fields. Each member invokes its Java counterpart by a name-and-signature string. It
 * then turns the returned local reference into a managed object and hands ownership of that
 * reference to the result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANClickThroughAction']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/ANClickThroughAction", DoNotGenerateAcw=true)]
	public sealed class ANClickThroughAction : global::Java.Lang.Enum {

		/// <summary>
		/// Keyed by the JNI class name; every signature string passed to it below must match the
		/// Java declaration exactly, or the member is not found.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ANClickThroughAction", typeof (ANClickThroughAction));

		/// <summary>
		/// 'new' hides the inherited member of the same name; the value is the handle of the cached
		/// Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this peer corresponds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so code outside this assembly gets instances from the static members below
		/// rather than by construction.
		/// </summary>
		internal ANClickThroughAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANClickThroughAction']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/briritro/opensdk/ANClickThroughAction;", "")]
		public static unsafe ANClickThroughAction ValueOf (string name)
		{
			// Copies the managed string into a new Java string local reference, which the finally
			// block deletes whether or not the call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/briritro/opensdk/ANClickThroughAction;", __args);
				// TransferLocalRef gives the returned local reference to the wrapper, so no
				// separate delete is needed; the name is not checked on the managed side.
				return global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.ANClickThroughAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANClickThroughAction']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/briritro/opensdk/ANClickThroughAction;", "")]
		public static unsafe ANClickThroughAction[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/briritro/opensdk/ANClickThroughAction;", null);
				// Converts the returned Java array into a managed array of wrappers and releases
				// the array's local reference.
				return (ANClickThroughAction[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (ANClickThroughAction));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANClickThroughAction']/field[@name='OPEN_DEVICE_BROWSER']"
		[Register ("OPEN_DEVICE_BROWSER")]
		public static global::Com.Briritro.Opensdk.ANClickThroughAction OpenDeviceBrowser {
			get {
				// Each read fetches the static field again and wraps it; nothing is cached on the
				// managed side, and the same holds for the two fields below.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ANClickThroughAction> (_members.StaticFields.GetObjectValue ("OPEN_DEVICE_BROWSER.Lcom/briritro/opensdk/ANClickThroughAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANClickThroughAction']/field[@name='OPEN_SDK_BROWSER']"
		[Register ("OPEN_SDK_BROWSER")]
		public static global::Com.Briritro.Opensdk.ANClickThroughAction OpenSdkBrowser {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ANClickThroughAction> (_members.StaticFields.GetObjectValue ("OPEN_SDK_BROWSER.Lcom/briritro/opensdk/ANClickThroughAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANClickThroughAction']/field[@name='RETURN_URL']"
		[Register ("RETURN_URL")]
		public static global::Com.Briritro.Opensdk.ANClickThroughAction ReturnUrl {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ANClickThroughAction> (_members.StaticFields.GetObjectValue ("RETURN_URL.Lcom/briritro/opensdk/ANClickThroughAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
