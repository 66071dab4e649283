/*
 * Exposes a Java enum to C# through JNI. Each static property reads the matching static field of
 * the Java class and wraps the returned reference as a managed MediaType, while ValueOf and Values
 * call the enum's static valueOf and values methods. Every lookup goes through the single static
 * _members table, keyed by strings that join a Java member name to its JNI type signature with a
 * dot.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediaType']"
	[Register ("com/briritro/opensdk/MediaType", DoNotGenerateAcw=true)]
	public sealed class MediaType : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediaType']/field[@name='BANNER']"
		[Register ("BANNER")]
		public static global::Com.Briritro.Opensdk.MediaType Banner {
			get {
				// The id must match the Java field name and its JNI signature exactly, or the
				// field lookup in _members fails at runtime rather than at compile time.
				const string __id = "BANNER.Lcom/briritro/opensdk/MediaType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference returned by GetObjectValue to
				// GetObject, so the wrapper owns it and no explicit DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.MediaType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediaType']/field[@name='INSTREAM_VIDEO']"
		[Register ("INSTREAM_VIDEO")]
		public static global::Com.Briritro.Opensdk.MediaType InstreamVideo {
			get {
				// Same lookup as Banner; only the field name in the id differs, and the signature
				// part must stay the enum's own type.
				const string __id = "INSTREAM_VIDEO.Lcom/briritro/opensdk/MediaType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.MediaType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediaType']/field[@name='INTERSTITIAL']"
		[Register ("INTERSTITIAL")]
		public static global::Com.Briritro.Opensdk.MediaType Interstitial {
			get {
				const string __id = "INTERSTITIAL.Lcom/briritro/opensdk/MediaType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.MediaType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediaType']/field[@name='NATIVE']"
		[Register ("NATIVE")]
		public static global::Com.Briritro.Opensdk.MediaType Native {
			get {
				const string __id = "NATIVE.Lcom/briritro/opensdk/MediaType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.MediaType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Returns the raw JNI class handle that _members resolved from the class name passed to
		/// its constructor.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Prior to deprecation, the property had to match the name of the Java member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's table makes the Java.Lang.Object base resolve members against
			// the MediaType class instead of its own.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Prior to deprecation, the property had to match the name of the Java member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The base uses the threshold class and type to decide where the bound Java hierarchy
			// begins when it dispatches calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Prior to deprecation, the property had to match the name of the Java member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java reference; transfer decides whether the wrapper takes
		/// ownership of javaReference.
		/// </summary>
		internal MediaType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediaType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/briritro/opensdk/MediaType;", "")]
		public static unsafe global::Com.Briritro.Opensdk.MediaType ValueOf (string name)
		{
			// NewString creates a local Java string reference, and the finally deletes it whether
			// valueOf returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// One stack slot, because valueOf takes exactly one argument.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// A name that matches no constant makes Java's Enum.valueOf throw
				// IllegalArgumentException, which reaches the caller after the finally block has
				// run.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/briritro/opensdk/MediaType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.MediaType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediaType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/briritro/opensdk/MediaType;", "")]
		public static unsafe global::Com.Briritro.Opensdk.MediaType[] Values ()
		{
			try {
				// values takes no parameters, so no argument array is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/briritro/opensdk/MediaType;", null);
				// Converts the returned Java array into a managed MediaType array, taking
				// ownership of the array's local reference.
				return (global::Com.Briritro.Opensdk.MediaType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Briritro.Opensdk.MediaType));
			} finally {
			}
		}

		/// <summary>
		/// Built once when the type initializes, and every property and method above depends on it,
		/// so the class path must match the one in the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/MediaType", typeof (MediaType));

	}
}
