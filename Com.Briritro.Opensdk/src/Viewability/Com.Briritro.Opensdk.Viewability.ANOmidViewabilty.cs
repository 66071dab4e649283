/*
 * Exposes the Java ANOmidViewabilty class to C#. A static Instance property returns the object
 * from the Java getInstance method. Instance members read a Partner object and a string from Java,
 * and pass an Android Context to activateOmidAndCreatePartner. No public constructor is bound, so
 * managed code gets its instance from Instance. Each instance member has a cached delegate and an
 * n_ handler that route Java calls into managed subclass overrides; the static getter has neither.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Viewability
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.viewability']/class[@name='ANOmidViewabilty']"
    [global::Android.Runtime.Register ("com/briritro/opensdk/viewability/ANOmidViewabilty", DoNotGenerateAcw=true)]
    public class ANOmidViewabilty : global::Java.Lang.Object
    {
        /// <summary>
        /// Member table for the Java class. Static and instance calls below both find their Java
        /// methods here by "name.signature" keys.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/viewability/ANOmidViewabilty", typeof (ANOmidViewabilty));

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
        /// Used by the runtime to wrap a Java object, such as the one getInstance returns, without
        /// creating a new one.
        /// </summary>
        protected ANOmidViewabilty (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate for Java calls into a managed BriritroPartner override; it is created on
        /// first lookup and reused.
        /// </summary>
        static Delegate cb_getBriritroPartner;
#pragma warning disable 0169
        /// <summary>
        /// Found through the handler name in the Register attribute on BriritroPartner.
        /// </summary>
        static Delegate GetGetBriritroPartnerHandler ()
        {
            if (cb_getBriritroPartner == null)
                cb_getBriritroPartner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBriritroPartner);
            return cb_getBriritroPartner;
        }

        /// <summary>
        /// Runs when Java calls getBriritroPartner on an object backed by a managed subclass. It
        /// reads the managed BriritroPartner and returns a new local reference to its Java object.
        /// </summary>
        static IntPtr n_GetBriritroPartner (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.Viewability.ANOmidViewabilty __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Viewability.ANOmidViewabilty> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BriritroPartner);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.viewability']/class[@name='ANOmidViewabilty']/method[@name='getBriritroPartner' and count(parameter)=0]"
        public virtual unsafe global::Com.Iab.Omid.Library.Briritro.Adsession.Partner BriritroPartner {
            [global::Android.Runtime.Register ("getBriritroPartner", "()Lcom/iab/omid/library/briritro/adsession/Partner;", "GetGetBriritroPartnerHandler")]
            get {
                const string __id = "getBriritroPartner.()Lcom/iab/omid/library/briritro/adsession/Partner;";
                try {
                    // Virtual call on this object. The returned Partner reference is wrapped, and
                    // its local reference is taken over by GetObject.
                    JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Partner> (__r.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.viewability']/class[@name='ANOmidViewabilty']/method[@name='getInstance' and count(parameter)=0]"
        public static unsafe global::Com.Briritro.Opensdk.Viewability.ANOmidViewabilty Instance {
            // The empty handler name means no Java-to-managed path exists, since a static getter
            // cannot be overridden.
            [global::Android.Runtime.Register ("getInstance", "()Lcom/briritro/opensdk/viewability/ANOmidViewabilty;", "")]
            get {
                const string __id = "getInstance.()Lcom/briritro/opensdk/viewability/ANOmidViewabilty;";
                try {
                    // Static call with no arguments, made on every read of Instance. The result is
                    // wrapped and its local reference taken over; a null Java result gives null.
                    JniObjectReference __r = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Viewability.ANOmidViewabilty> (__r.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for the getOmidJsServiceContent override path, built on first request.
        /// </summary>
        static Delegate cb_getOmidJsServiceContent;
#pragma warning disable 0169
        static Delegate GetGetOmidJsServiceContentHandler ()
        {
            if (cb_getOmidJsServiceContent == null)
                cb_getOmidJsServiceContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOmidJsServiceContent);
            return cb_getOmidJsServiceContent;
        }

        /// <summary>
        /// Returns the managed OmidJsServiceContent to Java as a new local string reference.
        /// </summary>
        static IntPtr n_GetOmidJsServiceContent (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.Viewability.ANOmidViewabilty __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Viewability.ANOmidViewabilty> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString (__this.OmidJsServiceContent);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.viewability']/class[@name='ANOmidViewabilty']/method[@name='getOmidJsServiceContent' and count(parameter)=0]"
        public virtual unsafe string OmidJsServiceContent {
            [global::Android.Runtime.Register ("getOmidJsServiceContent", "()Ljava/lang/String;", "GetGetOmidJsServiceContentHandler")]
            get {
                const string __id = "getOmidJsServiceContent.()Ljava/lang/String;";
                try {
                    JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Reads the Java string into a managed one and releases the returned local
                    // reference.
                    return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate for the activateOmidAndCreatePartner override path, built once and then reused.
        /// </summary>
        static Delegate cb_activateOmidAndCreatePartner_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetActivateOmidAndCreatePartner_Landroid_content_Context_Handler ()
        {
            if (cb_activateOmidAndCreatePartner_Landroid_content_Context_ == null)
                cb_activateOmidAndCreatePartner_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ActivateOmidAndCreatePartner_Landroid_content_Context_);
            return cb_activateOmidAndCreatePartner_Landroid_content_Context_;
        }

        /// <summary>
        /// Unwraps the receiver and the Context argument with DoNotTransfer, since the Java caller
        /// keeps those references. Then it calls the managed method.
        /// </summary>
        static void n_ActivateOmidAndCreatePartner_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_applicationContext)
        {
            global::Com.Briritro.Opensdk.Viewability.ANOmidViewabilty __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Viewability.ANOmidViewabilty> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context applicationContext = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_applicationContext, JniHandleOwnership.DoNotTransfer);
            __this.ActivateOmidAndCreatePartner (applicationContext);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.viewability']/class[@name='ANOmidViewabilty']/method[@name='activateOmidAndCreatePartner' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register ("activateOmidAndCreatePartner", "(Landroid/content/Context;)V", "GetActivateOmidAndCreatePartner_Landroid_content_Context_Handler")]
        public virtual unsafe void ActivateOmidAndCreatePartner (global::Android.Content.Context applicationContext)
        {
            const string __id = "activateOmidAndCreatePartner.(Landroid/content/Context;)V";
            try {
                 		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null applicationContext is passed as a zero handle, which Java receives as
                // null.
                __args [0] = new JniArgumentValue (applicationContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationContext).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the Context wrapper alive until the Java call returns, so its handle stays
                // valid throughout.
                GC.KeepAlive (applicationContext);
            }
        }
    }
}
