/*
 * Gives managed code static access to the Java class com/briritro/opensdk/ANGDPRSettings, whose
 * methods take an Android Context plus, for the setters, a consent flag or consent string. All
 * calls go through one cached JniPeerMembers. Each method packs its arguments into a
 * stack-allocated JNI argument array, invokes the static Java method by name and signature, and
 * converts any result. Getters return a Java Boolean wrapper or a managed string, so a null from
 * Java comes back as null. Finally blocks keep the context alive through the call and delete any
 * temporary Java string. This holds even when the call throws.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Briritro.Opensdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANGDPRSettings']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/ANGDPRSettings", DoNotGenerateAcw=true)]
	public class ANGDPRSettings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ANGDPRSettings", typeof (ANGDPRSettings));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Wraps an existing Java object; protected so subclasses can wrap one too.
		/// </summary>
		protected ANGDPRSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANGDPRSettings']/constructor[@name='ANGDPRSettings' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ANGDPRSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If base construction already bound a Java object, for example when the instance is
			// being activated from Java, nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The handle from StartCreateInstance must be bound with SetHandle before
				// FinishCreateInstance completes construction; passing GetType() lets a managed
				// subclass be created as its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANGDPRSettings']/method[@name='getConsentRequired' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getConsentRequired", "(Landroid/content/Context;)Ljava/lang/Boolean;", "")]
		public static unsafe global::Java.Lang.Boolean GetConsentRequired (global::Android.Content.Context context)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null context is sent as a null Java reference; the managed side does not
				// reject it.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getConsentRequired.(Landroid/content/Context;)Ljava/lang/Boolean;", __args);
				// The result is a Java Boolean wrapper rather than bool, so it can be null; the
				// returned wrapper owns the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the raw handle went to Java, so this keeps the context wrapper reachable
				// until the call returns and the collector cannot finalize it mid-call.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANGDPRSettings']/method[@name='getConsentString' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getConsentString", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetConsentString (global::Android.Content.Context context)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getConsentString.(Landroid/content/Context;)Ljava/lang/String;", __args);
				// Copies the Java string into a managed string and releases its local reference; a
				// null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANGDPRSettings']/method[@name='reset' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("reset", "(Landroid/content/Context;)V", "")]
		public static unsafe void Reset (global::Android.Content.Context context)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Returns nothing; what gets cleared is decided on the Java side.
				_members.StaticMethods.InvokeVoidMethod ("reset.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANGDPRSettings']/method[@name='setConsentRequired' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("setConsentRequired", "(Landroid/content/Context;Z)V", "")]
		public static unsafe void SetConsentRequired (global::Android.Content.Context context, bool subjectToGDPR)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passed as a JNI boolean, matching the Z in the signature.
				__args [1] = new JniArgumentValue (subjectToGDPR);
				_members.StaticMethods.InvokeVoidMethod ("setConsentRequired.(Landroid/content/Context;Z)V", __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANGDPRSettings']/method[@name='setConsentString' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setConsentString", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void SetConsentString (global::Android.Content.Context context, string consentString)
		{
			// A null consentString gives a zero handle, which Java receives as null.
			IntPtr native_consentString = JNIEnv.NewString (consentString);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_consentString);
				_members.StaticMethods.InvokeVoidMethod ("setConsentString.(Landroid/content/Context;Ljava/lang/String;)V", __args);
			} finally {
				// Both cleanup steps run even if the Java call throws; they release separate
				// things, so their order here does not matter.
				JNIEnv.DeleteLocalRef (native_consentString);
				GC.KeepAlive (context);
			}
		}

	}
}
