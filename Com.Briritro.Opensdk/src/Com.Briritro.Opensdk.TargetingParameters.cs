/*
 * Wraps a Java TargetingParameters object so C# code can build one from an age string, a gender
 * value, a list of keyword pairs, a location and an external user id, and read each value back.
 * The constructor turns every argument into a JNI value and creates the Java object in one step.
 * Each property getter calls the matching Java getter through the shared _members table and
 * converts the result to a managed type. Each getter also has a cached delegate and a static n_
 * handler, so that when a managed subclass overrides a property, Java calls to that getter reach
 * the override.
 */
using System;
using System.Collections.Generic;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Com.Briritro.Opensdk
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='TargetingParameters']"
    [global::Android.Runtime.Register("com/briritro/opensdk/TargetingParameters", DoNotGenerateAcw=true)]
    public class TargetingParameters : global::Java.Lang.Object
    {
        /// <summary>
        /// Binds this managed type to the Java class by its JNI name. Every call below looks up its
        /// Java method in this table with a "name.signature" string, so a string that does not
        /// match the Java method exactly fails only when the call runs, not at compile time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/TargetingParameters", typeof (TargetingParameters));

        /// <summary>
        /// Raw JNI handle of the Java class itself, for code in this assembly that needs the class
        /// reference rather than an instance.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared member table to the base class, so its helpers use this class's Java
        /// lookups.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
        /// binding layer stands for. Both read the same _members entry, so they cannot drift apart.
        /// </summary>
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
        /// Wraps a Java object that already exists, such as one returned from a Java call, without
        /// creating a new one. The transfer value says whether the wrapper takes over the given
        /// reference.
        /// </summary>
        protected TargetingParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='TargetingParameters']/constructor[@name='TargetingParameters' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.briritro.opensdk.AdView.GENDER'] and parameter[3][@type='java.util.ArrayList'] and parameter[4][@type='android.location.Location'] and parameter[5][@type='java.lang.String']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;Lcom/briritro/opensdk/AdView$GENDER;Ljava/util/ArrayList;Landroid/location/Location;Ljava/lang/String;)V", "")]
        public unsafe TargetingParameters(string age, global::Com.Briritro.Opensdk.AdView.GENDER gender, global::System.Collections.Generic.IList<global::Android.Util.Pair> customKeywords, global::Android.Locations.Location location, string externalUid) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means this managed object is being attached to a Java object that
            // already exists, so creating a second Java instance is skipped.
            if (Handle != IntPtr.Zero)
                return;
            // age, the keyword list and externalUid become JNI local references here. The finally
            // block releases them whether creation succeeds or throws, since local references
            // otherwise pile up in the current JNI frame.
            IntPtr p0 = global::Android.Runtime.JNIEnv.NewString (age);
            IntPtr p2 = global::Android.Runtime.JavaList<global::Android.Util.Pair>.ToLocalJniHandle (customKeywords);
            IntPtr p4 = global::Android.Runtime.JNIEnv.NewString (externalUid);
            try {
                 		// Five slots, filled in the same order as the parameters in the Java
                 		// constructor signature string.
                 		JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (p0);
                // A null gender or location is passed as a zero handle, which Java receives as
                // null.
                __args [1] = new JniArgumentValue (gender == null ? IntPtr.Zero : ((global::Java.Lang.Object) gender).Handle);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (location == null ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
                __args [4] = new JniArgumentValue (p4);
                // Passing this.GetType() lets a managed subclass get an instance of its own Java
                // class instead of the base class. SetHandle ties this wrapper to the new Java
                // object and takes over the local reference before FinishCreateInstance completes
                // construction.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/briritro/opensdk/AdView$GENDER;Ljava/util/ArrayList;Landroid/location/Location;Ljava/lang/String;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/briritro/opensdk/AdView$GENDER;Ljava/util/ArrayList;Landroid/location/Location;Ljava/lang/String;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (p0);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (p2);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (p4);
                // Keeps the wrappers reachable until the Java call has returned, so their handles
                // are not released while Java still reads them.
                GC.KeepAlive (gender);
                GC.KeepAlive (customKeywords);
                GC.KeepAlive (location);
            }
        }


        /// <summary>
        /// Handler delegate for the getAge override path. It is built on the first request and
        /// reused for every later one.
        /// </summary>
        static Delegate cb_getAge;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on Age names this method, so the runtime finds it by name instead
        /// of C# calling it directly.
        /// </summary>
        static Delegate GetGetAgeHandler ()
        {
            if (cb_getAge == null)
                cb_getAge = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAge);
            return cb_getAge;
        }

        /// <summary>
        /// Entry point for Java calls to getAge on an object backed by a managed subclass. It finds
        /// the managed peer without taking over Java's reference, reads Age (which may be
        /// overridden) and returns a new local reference to a Java string.
        /// </summary>
        static IntPtr n_GetAge (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.TargetingParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.TargetingParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString (__this.Age);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='TargetingParameters']/method[@name='getAge' and count(parameter)=0]"
        public virtual unsafe string Age {
            [global::Android.Runtime.Register ("getAge", "()Ljava/lang/String;", "GetGetAgeHandler")]
            get {
                // Method name plus JNI signature, used as the lookup key in _members.
                const string __id = "getAge.()Ljava/lang/String;";
                try {
                    // The Java result arrives as a local reference. GetString with
                    // TransferLocalRef reads it into a managed string and releases it.
                    JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate cb_getCustomKeywords;
#pragma warning disable 0169
        static Delegate GetGetCustomKeywordsHandler ()
        {
            if (cb_getCustomKeywords == null)
                cb_getCustomKeywords = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomKeywords);
            return cb_getCustomKeywords;
        }

        /// <summary>
        /// Turns the list from the managed override back into a Java list reference for the Java
        /// caller.
        /// </summary>
        static IntPtr n_GetCustomKeywords (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.TargetingParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.TargetingParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::Android.Util.Pair>.ToLocalJniHandle (__this.CustomKeywords);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='TargetingParameters']/method[@name='getCustomKeywords' and count(parameter)=0]"
        public virtual unsafe global::System.Collections.Generic.IList<global::Android.Util.Pair> CustomKeywords {
            [global::Android.Runtime.Register ("getCustomKeywords", "()Ljava/util/ArrayList;", "GetGetCustomKeywordsHandler")]
            get {
                const string __id = "getCustomKeywords.()Ljava/util/ArrayList;";
                try {
                    JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Wraps the returned Java ArrayList as a JavaList of Pair and takes over its
                    // local reference.
                    return global::Android.Runtime.JavaList<global::Android.Util.Pair>.FromJniHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate cb_getExternalUid;
#pragma warning disable 0169
        static Delegate GetGetExternalUidHandler ()
        {
            if (cb_getExternalUid == null)
                cb_getExternalUid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExternalUid);
            return cb_getExternalUid;
        }

        /// <summary>
        /// Same path as n_GetAge, but reads ExternalUid from the managed peer.
        /// </summary>
        static IntPtr n_GetExternalUid (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.TargetingParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.TargetingParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString (__this.ExternalUid);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='TargetingParameters']/method[@name='getExternalUid' and count(parameter)=0]"
        public virtual unsafe string ExternalUid {
            [global::Android.Runtime.Register ("getExternalUid", "()Ljava/lang/String;", "GetGetExternalUidHandler")]
            get {
                const string __id = "getExternalUid.()Ljava/lang/String;";
                try {
                    JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Reads the returned Java string into a managed one and releases the local
                    // reference.
                    return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate cb_getGender;
#pragma warning disable 0169
        static Delegate GetGetGenderHandler ()
        {
            if (cb_getGender == null)
                cb_getGender = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGender);
            return cb_getGender;
        }

        /// <summary>
        /// Returns a new local reference to the Java object behind the managed Gender value, for a
        /// Java caller reaching an override.
        /// </summary>
        static IntPtr n_GetGender (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.TargetingParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.TargetingParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Gender);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='TargetingParameters']/method[@name='getGender' and count(parameter)=0]"
        public virtual unsafe global::Com.Briritro.Opensdk.AdView.GENDER Gender {
            [global::Android.Runtime.Register ("getGender", "()Lcom/briritro/opensdk/AdView$GENDER;", "GetGetGenderHandler")]
            get {
                const string __id = "getGender.()Lcom/briritro/opensdk/AdView$GENDER;";
                try {
                    JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Wraps the returned Java object as the managed GENDER type and takes over its
                    // local reference. A null Java result gives null.
                    return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.AdView.GENDER> (__r.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate cb_getLocation;
#pragma warning disable 0169
        static Delegate GetGetLocationHandler ()
        {
            if (cb_getLocation == null)
                cb_getLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocation);
            return cb_getLocation;
        }

        /// <summary>
        /// Same path as n_GetGender, but for the Location of the managed peer.
        /// </summary>
        static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.TargetingParameters __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.TargetingParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Location);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='TargetingParameters']/method[@name='getLocation' and count(parameter)=0]"
        public virtual unsafe global::Android.Locations.Location Location {
            [global::Android.Runtime.Register ("getLocation", "()Landroid/location/Location;", "GetGetLocationHandler")]
            get {
                const string __id = "getLocation.()Landroid/location/Location;";
                try {
                    JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Wraps the returned Java object as an Android Location and takes over its
                    // local reference. A null Java result gives null.
                    return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__r.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

    }
}
