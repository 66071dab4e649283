/*
 * Exposes global settings of the Java SDKSettings class as static managed members: the advertising
 * ID, HTTPS use, and location sharing and precision. Each getter and setter is a single static JNI
 * call through _members, so the values live on the Java side and every read asks Java again.
 * Arguments are converted on each call: strings become temporary Java strings that are freed
 * afterwards, a Location goes by its handle or as Java null, and booleans and ints go by value.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/SDKSettings", DoNotGenerateAcw=true)]
	public partial class SDKSettings : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle; the new modifier hides the base member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/SDKSettings", typeof (SDKSettings));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; no other constructor is bound, so managed code does not
		/// create SDKSettings objects itself.
		/// </summary>
		protected SDKSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public static unsafe string AAID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='getAAID' and count(parameter)=0]"
			[Register ("getAAID", "()Ljava/lang/String;", "")]
			get {
				try {
					global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getAAID.()Ljava/lang/String;", null);
					// Converts the result to a managed string and releases the local reference; a
					// Java null becomes null.
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public static unsafe bool IsHttpsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='isHttpsEnabled' and count(parameter)=0]"
			[Register ("isHttpsEnabled", "()Z", "")]
			get {
				try {
					// Read from Java on each access, with nothing cached here.
					bool __result = _members.StaticMethods.InvokeBooleanMethod ("isHttpsEnabled.()Z", null);
					return __result;
				} finally {
				}
			}
		}

		public static unsafe global::Android.Locations.Location Location {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='getLocation' and count(parameter)=0]"
			[Register ("getLocation", "()Landroid/location/Location;", "")]
			get {
				try {
					global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getLocation.()Landroid/location/Location;", null);
					// A Java null gives null; otherwise the wrapper owns the returned reference.
					return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='setLocation' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
			[Register ("setLocation", "(Landroid/location/Location;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Setting null sends a Java null reference to setLocation.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod ("setLocation.(Landroid/location/Location;)V", __args);
				} finally {
					// Keeps the Location alive until setLocation has used its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public static unsafe int LocationDecimalDigits {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='getLocationDecimalDigits' and count(parameter)=0]"
			[Register ("getLocationDecimalDigits", "()I", "")]
			get {
				try {
					int __result = _members.StaticMethods.InvokeInt32Method ("getLocationDecimalDigits.()I", null);
					return __result;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='setLocationDecimalDigits' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLocationDecimalDigits", "(I)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Sent as a Java int with no managed range check, so any bounds on the digit
					// count are enforced only by Java.
					__args [0] = new JniArgumentValue (value);
					_members.StaticMethods.InvokeVoidMethod ("setLocationDecimalDigits.(I)V", __args);
				} finally {
				}
			}
		}

		public static unsafe bool LocationEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='getLocationEnabled' and count(parameter)=0]"
			[Register ("getLocationEnabled", "()Z", "")]
			get {
				try {
					bool __result = _members.StaticMethods.InvokeBooleanMethod ("getLocationEnabled.()Z", null);
					return __result;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='setLocationEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLocationEnabled", "(Z)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is sent as a JNI boolean.
					__args [0] = new JniArgumentValue (value);
					_members.StaticMethods.InvokeVoidMethod ("setLocationEnabled.(Z)V", __args);
				} finally {
				}
			}
		}

		public static unsafe bool LocationEnabledForCreative {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='isLocationEnabledForCreative' and count(parameter)=0]"
			[Register ("isLocationEnabledForCreative", "()Z", "")]
			get {
				try {
					// This flag is read through isLocationEnabledForCreative, a separate Java call
					// from the one behind LocationEnabled.
					bool __result = _members.StaticMethods.InvokeBooleanMethod ("isLocationEnabledForCreative.()Z", null);
					return __result;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='setLocationEnabledForCreative' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLocationEnabledForCreative", "(Z)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.StaticMethods.InvokeVoidMethod ("setLocationEnabledForCreative.(Z)V", __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='setAAID' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("setAAID", "(Ljava/lang/String;Z)V", "")]
		public static unsafe void SetAAID (string aaid, bool limitTrackingEnabled)
		{
			// The AAID string is a local reference deleted in finally, whether or not setAAID
			// throws.
			var native_aaid = JNIEnv.NewString (aaid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_aaid);
				// The limit-tracking flag travels with the ID in one call, so both are set
				// together.
				__args [1] = new JniArgumentValue (limitTrackingEnabled);
				_members.StaticMethods.InvokeVoidMethod ("setAAID.(Ljava/lang/String;Z)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_aaid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SDKSettings']/method[@name='useHttps' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("useHttps", "(Z)V", "")]
		public static unsafe void UseHttps (bool useHttps)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (useHttps);
				// Only writes Java's flag; IsHttpsEnabled reads it back from Java on demand.
				_members.StaticMethods.InvokeVoidMethod ("useHttps.(Z)V", __args);
			} finally {
			}
		}

	}
}
