/*
 * Exposes a Java constants class. Most of its values are C# const strings with the same text as
 * the Java fields, so reading them never calls into Java. RequestBaseUrlUtV2 is different: each
 * read and write goes through JNI to a static Java field, so managed code and Java share one
 * value. The peer-members table serves that property and the constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Briritro.Opensdk.UT
{ 
    // Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']"
    [global::Android.Runtime.Register("com/briritro/opensdk/ut/UTConstants", DoNotGenerateAcw=true)]
    public class UTConstants : global::Java.Lang.Object
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='AD_TYPE_BANNER']"
        [Register ("AD_TYPE_BANNER")]
        public const string AdTypeBanner = (string) "banner";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='AD_TYPE_NATIVE']"
        [Register ("AD_TYPE_NATIVE")]
        public const string AdTypeNative = (string) "native";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='AD_TYPE_VIDEO']"
        [Register ("AD_TYPE_VIDEO")]
        public const string AdTypeVideo = (string) "video";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='CSM']"
        [Register ("CSM")]
        public const string Csm = (string) "csm";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='CSM_VIDEO']"
        [Register ("CSM_VIDEO")]
        public const string CsmVideo = (string) "csmvideo";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='EXTRAS_KEY_MRAID']"
        [Register ("EXTRAS_KEY_MRAID")]
        public const string ExtrasKeyMraid = (string) "MRAID";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='EXTRAS_KEY_ORIENTATION']"
        [Register ("EXTRAS_KEY_ORIENTATION")]
        public const string ExtrasKeyOrientation = (string) "ORIENTATION";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='MRAID_JS_FILENAME']"
        [Register ("MRAID_JS_FILENAME")]
        public const string MraidJsFilename = (string) "mraid.js";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='REQUEST_BASE_URL_UT_V2']"
        [Register ("REQUEST_BASE_URL_UT_V2")]
        public static string RequestBaseUrlUtV2 {
            // Reads the Java field on every access with no caching, so a value changed from Java
            // is seen on the next read.
            get {
                // The key is the field name plus its JNI type descriptor. Both must match the Java
                // field.
                global::Java.Interop.JniObjectReference __result = _members.StaticFields.GetObjectValue ("REQUEST_BASE_URL_UT_V2.Ljava/lang/String;");
                // Converts the Java string to a managed string and releases the local reference. A
                // null field yields null.
                return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Writes into the Java static field itself, so Java code that reads the field sees the
            // new value.
            set {
                // Creates a local Java string, which is freed after the store below.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // The wrapping reference does not own the handle. Storing into the field gives
                    // Java its own hold on the string.
                    _members.StaticFields.SetValue ("REQUEST_BASE_URL_UT_V2.Ljava/lang/String;", new JniObjectReference (native_value));
                } finally {
                    // Once the field holds the string, the temporary local reference is no longer
                    // needed and is freed.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='RTB']"
        [Register ("RTB")]
        public const string Rtb = (string) "rtb";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='SSM']"
        [Register ("SSM")]
        public const string Ssm = (string) "ssm";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/field[@name='UTF_8']"
        [Register ("UTF_8")]
        public const string Utf8 = (string) "UTF-8";

        /// <summary>
        /// Lookup table for this Java class. RequestBaseUrlUtV2 and the constructor resolve through
        /// it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/UTConstants", typeof (UTConstants));

        /// <summary>
        /// JNI class handle for this Java class, taken from the shared table.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Points base-class member lookups at this class's table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The runtime uses this class handle to tell this exact type apart from a managed subclass
        /// when it dispatches virtual calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of the class handle above, used for the same test.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference, with ownership set by the transfer argument.
        /// </summary>
        protected UTConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTConstants']/constructor[@name='UTConstants' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe UTConstants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java object exists, so no second instance is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The "()V" constructor takes no arguments, so the argument pointer is null.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The wrapper takes ownership of the new object's local reference before
                // construction completes.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
    }
}
