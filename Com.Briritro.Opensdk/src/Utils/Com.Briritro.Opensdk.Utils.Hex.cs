/*
 * Binds a Java class whose one static method, hexStringToByteArray, takes a string and returns a
 * Java byte array. That array reaches the caller as a managed byte[]. It follows the same pattern
 * as the other bindings: one static _members table keyed by the JNI class name, a local string
 * reference made before the call and deleted after it, and the returned reference handed to the
 * conversion call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='Hex']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/utils/Hex", DoNotGenerateAcw=true)]
	public class Hex : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the bound Java class, as held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base the same _members table that the static method uses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy target generic parameter's `DynamicallyAccessedMembersAttribute`. The generic parameter of the source method or type does not have matching annotations.", Justification = "Roslyn unable to propagate the annotations. https://github.com/dotnet/roslyn/issues/100276")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Bound Java class handle, taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy annotation requirements. The annotations must match the annotations of the target.", Justification = "Roslyn unable to propagate the annotations. https://github.com/dotnet/roslyn/issues/100276")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy annotation requirements. The annotations must match the annotations of the target.", Justification = "Roslyn unable to propagate the annotations. https://github.com/dotnet/roslyn/issues/100276")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, with ownership set by transfer.
		/// </summary>
		protected Hex (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type. Both the constructor and HexStringToByteArray look up their Java
		/// members through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/briritro/opensdk/utils/Hex", typeof (Hex));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='Hex']/constructor[@name='Hex' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Hex () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object came first, so the Java constructor is not
			// run a second time.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance runs the constructor on this
				// object.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2090:Value passed to parameter 'klass' of method 'Java.Interop.JniPeerMembers.JniStaticMethods.InvokeObjectMethod(string, Java.Interop.JniArgumentValue*)' can not be statically determined and may not meet 'DynamicallyAccessedMembersAttribute' requirements.", Justification = "XAPeerMembers.ManagedPeerType is set by JCW")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='Hex']/method[@name='hexStringToByteArray' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hexStringToByteArray", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[]? HexStringToByteArray (string? s)
		{
			// The input string may be null. Its local reference is deleted in finally whether the
			// call returns or throws.
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_s);
				// The signature declares one String in and a Java byte[] out.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("hexStringToByteArray.(Ljava/lang/String;)[B", __args);
				// GetArray with typeof(byte) builds the managed byte array and takes over the
				// returned local reference. The cast keeps the result nullable.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

	}
}
