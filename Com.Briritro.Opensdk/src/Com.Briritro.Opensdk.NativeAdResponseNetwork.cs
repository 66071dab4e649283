/*
 * Exposes a Java enum to C# by reading its constants and calling its static `valueOf` and `values`
 * methods through JNI. Every constant property and both methods go through the single `_members`
 * cache, addressing Java members by a name plus a JNI type descriptor. Each Java reference that
 * comes back is a local reference, and the managed wrapper takes ownership of it. `ValueOf`
 * creates a temporary Java string for its argument and always deletes it before returning, even
 * when the call throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdResponse.Network']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/NativeAdResponse$Network", DoNotGenerateAcw=true)]
	public sealed class NativeAdResponseNetwork : global::Java.Lang.Enum {
		/// <summary>
		/// Every read of a constant property does a fresh JNI static-field lookup and wraps the
		/// result. `TransferLocalRef` hands the local reference to the wrapper, which releases it.
		/// </summary>
		[global::Android.Runtime.Register ("ADMOB")]
		public static global::Com.Briritro.Opensdk.NativeAdResponseNetwork Admob {
			// The lookup key is the field name, a dot, then the field's JNI type descriptor. The
			// descriptor must match the Java field's declared type, or the field is not found.
			get { return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseNetwork> (_members.StaticFields.GetObjectValue ("ADMOB.Lcom/briritro/opensdk/NativeAdResponse$Network;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("BRIRITRO")]
		public static global::Com.Briritro.Opensdk.NativeAdResponseNetwork Briritro {
			get { return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseNetwork> (_members.StaticFields.GetObjectValue ("BRIRITRO.Lcom/briritro/opensdk/NativeAdResponse$Network;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("CUSTOM")]
		public static global::Com.Briritro.Opensdk.NativeAdResponseNetwork Custom {
			get { return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseNetwork> (_members.StaticFields.GetObjectValue ("CUSTOM.Lcom/briritro/opensdk/NativeAdResponse$Network;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("FACEBOOK")]
		public static global::Com.Briritro.Opensdk.NativeAdResponseNetwork Facebook {
			get { return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseNetwork> (_members.StaticFields.GetObjectValue ("FACEBOOK.Lcom/briritro/opensdk/NativeAdResponse$Network;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("INMOBI")]
		public static global::Com.Briritro.Opensdk.NativeAdResponseNetwork Inmobi {
			get { return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseNetwork> (_members.StaticFields.GetObjectValue ("INMOBI.Lcom/briritro/opensdk/NativeAdResponse$Network;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("MOPUB")]
		public static global::Com.Briritro.Opensdk.NativeAdResponseNetwork Mopub {
			get { return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseNetwork> (_members.StaticFields.GetObjectValue ("MOPUB.Lcom/briritro/opensdk/NativeAdResponse$Network;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("YAHOO")]
		public static global::Com.Briritro.Opensdk.NativeAdResponseNetwork Yahoo {
			get { return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseNetwork> (_members.StaticFields.GetObjectValue ("YAHOO.Lcom/briritro/opensdk/NativeAdResponse$Network;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// One per-type binding shared by all the members here. It ties the Java class name to this
		/// managed type, so field and method lookups resolve against that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/NativeAdResponse$Network", typeof (NativeAdResponseNetwork));

		/// <summary>
		/// Gives other code in this assembly the JNI handle of the bound Java class, taken from
		/// `_members`.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Points the runtime's peer machinery at the same `_members` binding that the
			// properties and methods use.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class that this wrapper binds, taken from `_members`.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered with `_members`, which is
			// `NativeAdResponseNetwork`.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. Because it is internal, code outside this assembly
		/// gets instances only from the constant properties, `ValueOf` or `Values`.
		/// </summary>
		internal NativeAdResponseNetwork (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdResponse.Network']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/briritro/opensdk/NativeAdResponse$Network;", "")]
		public static unsafe global::Com.Briritro.Opensdk.NativeAdResponseNetwork ValueOf (string name)
		{
			// The key is the method name plus its JNI signature: it takes one Java String and
			// returns this enum type.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/briritro/opensdk/NativeAdResponse$Network;";
			// `NewString` creates a local Java string reference. The `finally` deletes it whether
			// the call returns normally or a Java exception, such as one from a name that matches
			// no constant, propagates.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// A single stack slot holds the one argument. It lives only for this call, so no
				// heap allocation is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned enum reference and takes ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.NativeAdResponseNetwork> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs last on every path, so the temporary string reference never outlives the
				// call.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdResponse.Network']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/briritro/opensdk/NativeAdResponse$Network;", "")]
		public static unsafe global::Com.Briritro.Opensdk.NativeAdResponseNetwork[] Values ()
		{
			const string __id = "values.()[Lcom/briritro/opensdk/NativeAdResponse$Network;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// `GetArray` builds a managed array of wrappers from the returned Java array,
				// taking ownership of the array's local reference. Because Java's `values` lists
				// constants in declaration order, the managed array keeps that order.
				return (global::Com.Briritro.Opensdk.NativeAdResponseNetwork[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Briritro.Opensdk.NativeAdResponseNetwork));
			} finally {
			}
		}
	}
}
