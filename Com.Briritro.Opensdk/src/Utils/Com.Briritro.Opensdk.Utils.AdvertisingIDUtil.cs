/*
 * Gives C# access to the Java AdvertisingIDUtil class: a constructor that creates a Java instance,
 * and a static call that hands an Android Context to the Java retrieveAndSetAAID method. Both go
 * through JNI lookups held in _members. Whatever the Java method obtains stays on the Java side,
 * since the call returns nothing.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='AdvertisingIDUtil']"
    [global::Android.Runtime.Register ("com/briritro/opensdk/utils/AdvertisingIDUtil", DoNotGenerateAcw=true)]
    public class AdvertisingIDUtil : global::Java.Lang.Object
    {
        /// <summary>
        /// Member table for the Java class. The static call below looks up its method here by name
        /// and signature.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/utils/AdvertisingIDUtil", typeof (AdvertisingIDUtil));

        internal static IntPtr class_ref {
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one.
        /// </summary>
        protected AdvertisingIDUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='AdvertisingIDUtil']/constructor[@name='AdvertisingIDUtil' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe AdvertisingIDUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when this object is already attached to a Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Uses the Java constructor with no arguments, signature ()V. SetHandle takes over
                // the returned local reference before FinishCreateInstance completes construction.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='AdvertisingIDUtil']/method[@name='retrieveAndSetAAID' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("retrieveAndSetAAID", "(Landroid/content/Context;)V", "")]
        public static unsafe void RetrieveAndSetAAID (global::Android.Content.Context context)
        {
            // This is a static Java call, so it needs no instance. It has no handler delegate
            // because a static method cannot be overridden from a managed subclass.
            try {
                 		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context is passed as a zero handle, which Java receives as null.
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                _members.StaticMethods.InvokeVoidMethod ("retrieveAndSetAAID.(Landroid/content/Context;)V", __args);
            } finally {
                // Keeps the context wrapper alive until the Java call returns, so its handle stays
                // valid during the call.
                GC.KeepAlive (context);
            }
        }

    }
}
