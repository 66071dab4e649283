/*
 * Forwards calls from C# to a Java ANOmidBannerHTMLAdSession object: starting a session on an
 * Android WebView, firing an impression, stopping the session, and passing an HTML string in to
 * get a string back. Each public method packs its arguments as JNI values, invokes the Java method
 * virtually through _members and converts any result to a managed type. Every method also has a
 * cached delegate and a static n_ handler that let Java calls reach a managed subclass override.
 * Those handlers unwrap the JNI arguments, call the managed method and, for PrependOMIDJSToHTML,
 * return a new Java string.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using Com.Iab.Omid.Library.Briritro.Adsession;
using Java.Interop;

namespace Com.Briritro.Opensdk.Viewability
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.viewability']/class[@name='ANOmidBannerHTMLAdSession']"
    [global::Android.Runtime.Register ("com/briritro/opensdk/viewability/ANOmidBannerHTMLAdSession", DoNotGenerateAcw=true)]
    public class ANOmidBannerHTMLAdSession : global::Java.Lang.Object
    {
        /// <summary>
        /// Member table for the Java class. Each method below finds its Java counterpart here by a
        /// "name.signature" key that must match Java exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/viewability/ANOmidBannerHTMLAdSession", typeof (ANOmidBannerHTMLAdSession));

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
        /// Wraps a Java object that already exists, without creating a new one.
        /// </summary>
        protected ANOmidBannerHTMLAdSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.viewability']/class[@name='ANOmidBannerHTMLAdSession']/constructor[@name='ANOmidBannerHTMLAdSession' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ANOmidBannerHTMLAdSession () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when Java created the object first and this managed peer is only
            // being attached to it.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // this.GetType() makes a managed subclass get its own Java class. SetHandle takes
                // over the local reference before FinishCreateInstance completes construction.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for the fireImpression override path. It is created on first request and then
        /// reused.
        /// </summary>
        static Delegate cb_fireImpression;
#pragma warning disable 0169
        static Delegate GetFireImpressionHandler ()
        {
            if (cb_fireImpression == null)
                cb_fireImpression = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FireImpression);
            return cb_fireImpression;
        }

        /// <summary>
        /// Called from Java when fireImpression runs on an object backed by a managed subclass. It
        /// finds the peer without taking over Java's reference and runs the managed FireImpression.
        /// </summary>
        static void n_FireImpression (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.Viewability.ANOmidBannerHTMLAdSession __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Viewability.ANOmidBannerHTMLAdSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FireImpression ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.viewability']/class[@name='ANOmidBannerHTMLAdSession']/method[@name='fireImpression' and count(parameter)=0]"
        [global::Android.Runtime.Register ("fireImpression", "()V", "GetFireImpressionHandler")]
        public virtual unsafe void FireImpression ()
        {
            const string __id = "fireImpression.()V";
            try {
                // No arguments are sent, so null is passed instead of an argument array.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static Delegate cb_initAdSession_Landroid_webkit_WebView_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on InitAdSession, which is how the runtime finds it.
        /// </summary>
        static Delegate GetInitAdSession_Landroid_webkit_WebView_Handler ()
        {
            if (cb_initAdSession_Landroid_webkit_WebView_ == null)
                cb_initAdSession_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitAdSession_Landroid_webkit_WebView_);
            return cb_initAdSession_Landroid_webkit_WebView_;
        }

        /// <summary>
        /// Unwraps both the receiver and the WebView argument with DoNotTransfer, because the
        /// references belong to the Java caller. Then it calls the managed InitAdSession.
        /// </summary>
        static void n_InitAdSession_Landroid_webkit_WebView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_webView)
        {
            global::Com.Briritro.Opensdk.Viewability.ANOmidBannerHTMLAdSession __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Viewability.ANOmidBannerHTMLAdSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Webkit.WebView webView = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_webView, JniHandleOwnership.DoNotTransfer);
            __this.InitAdSession (webView);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.viewability']/class[@name='ANOmidBannerHTMLAdSession']/method[@name='initAdSession' and count(parameter)=1 and parameter[1][@type='android.webkit.WebView']]"
        [global::Android.Runtime.Register ("initAdSession", "(Landroid/webkit/WebView;)V", "GetInitAdSession_Landroid_webkit_WebView_Handler")]
        public virtual unsafe void InitAdSession (global::Android.Webkit.WebView webView)
        {
            const string __id = "initAdSession.(Landroid/webkit/WebView;)V";
            try {
                 		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null webView is passed as a zero handle, which Java receives as null.
                __args [0] = new JniArgumentValue (webView == null ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the WebView wrapper alive until the Java call returns.
                GC.KeepAlive (webView);
            }
        }

        static Delegate cb_prependOMIDJSToHTML_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetPrependOMIDJSToHTML_Ljava_lang_String_Handler ()
        {
            if (cb_prependOMIDJSToHTML_Ljava_lang_String_ == null)
                cb_prependOMIDJSToHTML_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PrependOMIDJSToHTML_Ljava_lang_String_);
            return cb_prependOMIDJSToHTML_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the Java html argument without taking ownership, runs the managed method, and
        /// returns its result as a new local reference that goes back to Java as the return value.
        /// </summary>
        static IntPtr n_PrependOMIDJSToHTML_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_html)
        {
            global::Com.Briritro.Opensdk.Viewability.ANOmidBannerHTMLAdSession __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Viewability.ANOmidBannerHTMLAdSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string html = global::Android.Runtime.JNIEnv.GetString (native_html, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = global::Android.Runtime.JNIEnv.NewString (__this.PrependOMIDJSToHTML (html));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.viewability']/class[@name='ANOmidBannerHTMLAdSession']/method[@name='prependOMIDJSToHTML' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("prependOMIDJSToHTML", "(Ljava/lang/String;)Ljava/lang/String;", "GetPrependOMIDJSToHTML_Ljava_lang_String_Handler")]
        public virtual unsafe string PrependOMIDJSToHTML (string html)
        {
            const string __id = "prependOMIDJSToHTML.(Ljava/lang/String;)Ljava/lang/String;";
            // The local reference made here is released in the finally block, whether the Java
            // call succeeds or throws.
            IntPtr native_html = global::Android.Runtime.JNIEnv.NewString (html);
            try {
                 		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_html);
                JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Reads the returned Java string and releases its local reference. A null result
                // comes back as null.
                return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_html);
            }
        }

        /// <summary>
        /// Delegate for the stopAdSession override path, built once and then reused.
        /// </summary>
        static Delegate cb_stopAdSession;
#pragma warning disable 0169
        static Delegate GetStopAdSessionHandler ()
        {
            if (cb_stopAdSession == null)
                cb_stopAdSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopAdSession);
            return cb_stopAdSession;
        }

        /// <summary>
        /// Java-to-managed entry for stopAdSession. It runs the managed StopAdSession on the peer
        /// found for the Java object.
        /// </summary>
        static void n_StopAdSession (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.Viewability.ANOmidBannerHTMLAdSession __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Viewability.ANOmidBannerHTMLAdSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopAdSession ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.viewability']/class[@name='ANOmidBannerHTMLAdSession']/method[@name='stopAdSession' and count(parameter)=0]"
        [global::Android.Runtime.Register ("stopAdSession", "()V", "GetStopAdSessionHandler")]
        public virtual unsafe void StopAdSession ()
        {
            const string __id = "stopAdSession.()V";
            try {
                // A call with no arguments, looked up by the id above.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

    }
}
