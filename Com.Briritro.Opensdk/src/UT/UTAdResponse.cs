/*
 * Wraps a Java ad-response object so managed code can build one and read its ad list, media type
 * and no-ad URL through JNI. One static peer-members table, keyed by the Java class name, resolves
 * every constructor and getter by its JNI signature. Each constructor returns early if a handle
 * already exists; otherwise it creates the Java object, takes ownership of its reference, and
 * releases any temporary Java references it made. Each getter has a lazily cached delegate and a
 * static `n_` callback, so Java calls to the getter reach a managed override when one exists.
 */
using Android.Runtime;
using Com.Briritro.Opensdk;
using Java.Interop;
using Java.Util;
using System;
using System.Collections.Generic;

namespace Com.Briritro.Opensdk.UT
{ 
    // Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTAdResponse']"
    [global::Android.Runtime.Register("com/briritro/opensdk/ut/UTAdResponse", DoNotGenerateAcw=true)]
    public class UTAdResponse : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared lookup table for this Java class. Every constructor and getter below resolves its
        /// JNI method through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/UTAdResponse", typeof (UTAdResponse));

        /// <summary>
        /// JNI class handle for this Java class, taken from the shared table.
        /// </summary>
        internal static new IntPtr class_ref {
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
        /// Wraps an existing Java reference. The transfer argument says whether this wrapper takes
        /// over that reference or leaves it with the caller.
        /// </summary>
        protected UTAdResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "(Z)V", "")]
        public unsafe UTAdResponse (bool isHttpError) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle set here means the Java object already exists, for example when Java
            // created it and the runtime is building its managed peer. Returning avoids creating a
            // second Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // One argument slot, holding the boolean that matches the "Z" in the "(Z)V"
                // signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (isHttpError);
                // Passing GetType() rather than this class lets a managed subclass get its own
                // Java-side type.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
                // The handle must be set before the finishing step, so that `this` is already
                // bound to the new Java object when construction completes.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
            } finally {
            }
        }

        [Register(".ctor", "(Ljava/lang/String;Ljava/util/Map;Lcom/briritro/opensdk/MediaType;Ljava/lang/String;)V", "")]
        public unsafe UTAdResponse (string? body, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? headers, global::Com.Briritro.Opensdk.MediaType? requestMediaType, string? orientation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Each of these conversions makes a local Java reference, which the finally block
            // releases.
            IntPtr native_body = JNIEnv.NewString (body);
            IntPtr native_headers = JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (headers);
            IntPtr native_orientation = JNIEnv.NewString (orientation);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_body);
                __args [1] = new JniArgumentValue (native_headers);
                // The media type passes its existing handle and makes no new reference, so it is
                // not deleted below. A null becomes a Java null.
                __args [2] = new JniArgumentValue (requestMediaType == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestMediaType).Handle);
                __args [3] = new JniArgumentValue (native_orientation);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Map;Lcom/briritro/opensdk/MediaType;Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Map;Lcom/briritro/opensdk/MediaType;Ljava/lang/String;)V", this, __args);
            } finally {
                // Local references use limited JNI table slots. Once the Java constructor has
                // returned they are no longer needed, so they are freed here.
                JNIEnv.DeleteLocalRef (native_body);
                JNIEnv.DeleteLocalRef (native_headers);
                JNIEnv.DeleteLocalRef (native_orientation);
                // Keeps the managed objects reachable until the JNI call has finished, so the
                // handles passed to Java stay valid during the call.
                global::System.GC.KeepAlive (headers);
                global::System.GC.KeepAlive (requestMediaType);
            }
        }

        /// <summary>
        /// Cached after its first creation. The runtime finds GetGetAdListHandler by the name in
        /// the getter's Register attribute.
        /// </summary>
        static Delegate? cb_getAdList;
        static Delegate GetGetAdListHandler ()
        {
            if (cb_getAdList == null)
                cb_getAdList = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetAdList));
            return cb_getAdList;
        }

        /// <summary>
        /// Entry point for calls from Java. It finds the managed peer without taking ownership of
        /// the incoming reference, reads AdList, which may be overridden, and hands Java a new
        /// local reference.
        /// </summary>
        static IntPtr n_GetAdList (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.AdList);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTAdResponse']/method[@name='getAdList' and count(parameter)=0]"
        public virtual unsafe global::Java.Util.LinkedList AdList {
            [Register ("getAdList", "()Ljava/util/LinkedList;", "GetGetAdListHandler")]
            get {
                // The method name and signature together form the lookup key. Both must match the
                // Java method exactly.
                const string __id = "getAdList.()Ljava/util/LinkedList;";
                
                try {
                    // A virtual call, so a Java subclass's getAdList runs when one exists.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The wrapper takes ownership of the returned local reference.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.LinkedList>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate? cb_getMediaType;
        static Delegate GetGetMediaTypeHandler ()
        {
            if (cb_getMediaType == null)
                cb_getMediaType = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetMediaType));
            return cb_getMediaType;
        }

        /// <summary>
        /// Same bridge as n_GetAdList, applied to MediaType.
        /// </summary>
        static IntPtr n_GetMediaType (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.MediaType);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTAdResponse']/method[@name='getMediaType' and count(parameter)=0]"
        public virtual unsafe global::Com.Briritro.Opensdk.MediaType MediaType {
            [Register ("getMediaType", "()Lcom/briritro/opensdk/MediaType;", "GetGetMediaTypeHandler")]
            get {
                const string __id = "getMediaType.()Lcom/briritro/opensdk/MediaType;";
                
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.MediaType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for getNoAdUrl, created on its first request in the same way as the
        /// other handlers.
        /// </summary>
        static Delegate? cb_getNoAdUrl;
        static Delegate GetGetNoAdUrlHandler ()
        {
            if (cb_getNoAdUrl == null)
                cb_getNoAdUrl = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetNoAdUrl));
            return cb_getNoAdUrl;
        }

        static IntPtr n_GetNoAdUrl (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed string to Java as a new Java string.
            return JNIEnv.NewString (__this.NoAdUrl);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.ut']/class[@name='UTAdResponse']/method[@name='getNoAdUrl' and count(parameter)=0]"
        public virtual unsafe string? NoAdUrl {
            [Register ("getNoAdUrl", "()Ljava/lang/String;", "GetGetNoAdUrlHandler")]
            get {
                const string __id = "getNoAdUrl.()Ljava/lang/String;";
                
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Converts the Java string to a managed string and releases the local
                    // reference. A Java null gives a null result, which is why the type is
                    // string?.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

    }
}
