/*
 * Binds a Java class with two static methods, md5 and sha1, each taking one string and returning
 * one string across JNI. Both follow the same steps: make a local JNI string, call the static
 * method by name and JNI signature, wrap the returned reference as a managed string, then delete
 * the argument reference. The public constructor creates a Java instance of the class, but neither
 * method needs one.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HashingFunctions']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/utils/HashingFunctions", DoNotGenerateAcw=true)]
	public class HashingFunctions : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the bound Java class, as held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base the same _members table that the static methods use.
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

		/// <summary>
		/// Managed type recorded in _members, HashingFunctions itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy annotation requirements. The annotations must match the annotations of the target.", Justification = "Roslyn unable to propagate the annotations. https://github.com/dotnet/roslyn/issues/100276")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. Transfer decides whether this wrapper owns the
		/// handle.
		/// </summary>
		protected HashingFunctions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type from the JNI class name. Md5, Sha1 and the constructor all look up
		/// their Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/briritro/opensdk/utils/HashingFunctions", typeof (HashingFunctions));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HashingFunctions']/constructor[@name='HashingFunctions' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HashingFunctions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object came first. Stopping here avoids
			// building a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass get an instance of its own Java peer class.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance runs the ()V constructor on
				// this object.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2090:Value passed to parameter 'klass' of method 'Java.Interop.JniPeerMembers.JniStaticMethods.InvokeObjectMethod(string, Java.Interop.JniArgumentValue*)' can not be statically determined and may not meet 'DynamicallyAccessedMembersAttribute' requirements.", Justification = "XAPeerMembers.ManagedPeerType is set by JCW")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HashingFunctions']/method[@name='md5' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("md5", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? Md5 (string? s)
		{
			// The input string may be null. Its local reference is deleted in finally whether the
			// call returns or throws.
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_s);
				// Static call resolved by name plus signature: one String in, one String out.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("md5.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString builds a managed string and takes over the returned local reference.
				// Its content is whatever Java's md5 returns.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2090:Value passed to parameter 'klass' of method 'Java.Interop.JniPeerMembers.JniStaticMethods.InvokeObjectMethod(string, Java.Interop.JniArgumentValue*)' can not be statically determined and may not meet 'DynamicallyAccessedMembersAttribute' requirements.", Justification = "XAPeerMembers.ManagedPeerType is set by JCW")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HashingFunctions']/method[@name='sha1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sha1", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? Sha1 (string? s)
		{
			// Same path as Md5, with its own local reference for the input.
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_s);
				// Only the method name in the id differs from Md5, so a wrong name fails at run
				// time.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("sha1.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// Takes over the returned reference. The result is typed nullable because Java may
				// return null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

	}
}
