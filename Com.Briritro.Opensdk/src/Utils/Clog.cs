/*
 * Exposes a Java logging class to managed code through static properties and methods. Each member
 * turns its arguments into JNI values, reaches the Java class through the single shared _members
 * table, and converts any Java string result back into a .NET string. The log tags and the clogged
 * flag are Java static fields, read and written directly by field name and JNI type descriptor.
 * LastRequest and LastResponse instead go through Java getter and setter methods. Every string
 * sent to Java becomes a JNI local reference that a finally block deletes after the call, and each
 * wrapper passed by handle stays reachable through GC.KeepAlive until the call ends.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Utils
{
    /// <summary>
    /// Binds this managed type to the Java class at the given path. DoNotGenerateAcw tells the
    /// build not to emit a Java wrapper class for it, so the Java class must already exist in the
    /// app.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/briritro/opensdk/utils/Clog", DoNotGenerateAcw = true)]
    public class Clog : global::Java.Lang.Object
    {

        /// <summary>
        /// Reads and writes a Java static String field directly rather than through a method. The
        /// key "baseLogTag.Ljava/lang/String;" pairs the field name with its JNI type descriptor,
        /// and a key that matches no field makes the lookup fail at runtime.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("baseLogTag")]
        public static string BaseLogTag
        {
            // GetObjectValue returns a local reference. TransferLocalRef hands ownership to
            // GetString, which builds the .NET string and releases that reference, so repeated
            // reads do not pile up references.
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("baseLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // NewString creates a new Java string as a local reference that this setter owns
                // and must free.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    // The static field now refers to the Java string object itself, so deleting
                    // the local handle afterwards does not clear the field.
                    _members.StaticFields.SetValue("baseLogTag.Ljava/lang/String;", new JniObjectReference(native_value));
                }
                finally
                {
                    // Deleting in finally frees the local reference even if SetValue throws.
                    // Without it, each assignment would hold a slot in the limited JNI local
                    // reference table until the native frame ends.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same direct field pattern as BaseLogTag, keyed by browserLogTag with the String
        /// descriptor.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("browserLogTag")]
        public static string BrowserLogTag
        {
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("browserLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue("browserLogTag.Ljava/lang/String;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Boolean static field addressed with descriptor Z, the JNI code for boolean. Because the
        /// value is a primitive, neither accessor creates a local reference and there is nothing to
        /// free.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("clogged")]
        [Obsolete("deprecated")]
        public static bool Clogged
        {
            get
            {
                // GetBooleanValue returns the Java boolean already converted to a C# bool.
                bool __ret = _members.StaticFields.GetBooleanValue("clogged.Z");
                return __ret;
            }
            set
            {
                try
                {
                    // Writes the C# bool straight into the Java field; the overload of SetValue
                    // that runs is the one for bool.
                    _members.StaticFields.SetValue("clogged.Z", value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Same direct field pattern, keyed by httpReqLogTag.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("httpReqLogTag")]
        public static string HttpReqLogTag
        {
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("httpReqLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue("httpReqLogTag.Ljava/lang/String;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same direct field pattern, keyed by httpRespLogTag.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("httpRespLogTag")]
        public static string HttpRespLogTag
        {
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("httpRespLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue("httpRespLogTag.Ljava/lang/String;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same direct field pattern, keyed by jsLogTag.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("jsLogTag")]
        public static string JsLogTag
        {
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("jsLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue("jsLogTag.Ljava/lang/String;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same direct field pattern, keyed by mediationLogTag.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("mediationLogTag")]
        public static string MediationLogTag
        {
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("mediationLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue("mediationLogTag.Ljava/lang/String;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same direct field pattern, keyed by mraidLogTag.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("mraidLogTag")]
        public static string MraidLogTag
        {
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("mraidLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue("mraidLogTag.Ljava/lang/String;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same direct field pattern, keyed by nativeLogTag.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("nativeLogTag")]
        public static string NativeLogTag
        {
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("nativeLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue("nativeLogTag.Ljava/lang/String;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same direct field pattern, keyed by publicFunctionsLogTag.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("publicFunctionsLogTag")]
        public static string PublicFunctionsLogTag
        {
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("publicFunctionsLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue("publicFunctionsLogTag.Ljava/lang/String;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Declares only a getter, so managed code can read videoLogTag but has no property here
        /// through which to assign it.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("videoLogTag")]
        public static string VideoLogTag
        {
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("videoLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same direct field pattern, keyed by visibilityLogTag.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("visibilityLogTag")]
        public static string VisibilityLogTag
        {
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("visibilityLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue("visibilityLogTag.Ljava/lang/String;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same direct field pattern, keyed by xmlLogTag.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("xmlLogTag")]
        public static string XmlLogTag
        {
            get
            {
                return JNIEnv.GetString(_members.StaticFields.GetObjectValue("xmlLogTag.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue("xmlLogTag.Ljava/lang/String;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Handle of the Java class object that _members resolved. The new modifier hides any
        /// inherited class_ref, so code that refers to Clog.class_ref gets this class and not a
        /// base class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared member table, so base-class code resolves fields and methods against
        /// this Java class rather than java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Gives the base class the handle of this exact Java class. Together with ThresholdType,
        /// it lets the base class tell an exact Clog instance apart from a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The managed type registered with _members, which is typeof(Clog). An instance whose
        /// GetType() differs from this value is a subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. The transfer value
        /// tells the base class whether this wrapper takes over the reference passed in or leaves
        /// it with the caller.
        /// </summary>
        protected Clog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        /// <summary>
        /// Creates a new Java instance through the no-argument constructor, descriptor ()V. The
        /// base call starts with a zero handle so that the steps below can attach one.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe Clog() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle here means a peer was already attached during base construction.
            // Returning early keeps this wrapper from being given a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            try
            {

                // Passing this.GetType() lets a managed subclass have its own Java type
                // instantiated instead of Clog. The object comes back allocated, and its Java
                // constructor has not run yet.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                // Attaching the handle between the start and finish steps registers the peer
                // before the Java constructor executes. Any call back into managed code during
                // construction can then find this wrapper.
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java ()V constructor on the object allocated above, completing
                // construction.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Unlike the log tags, this property calls the Java static methods getLastRequest and
        /// setLastRequest. Any logic inside those methods therefore applies on every read and
        /// write.
        /// </summary>
        public static unsafe string LastRequest
        {
            [global::Android.Runtime.RegisterAttribute("getLastRequest", "()Ljava/lang/String;", "")]
            get
            {
                try
                {

                    // Passing null as the argument pointer matches the zero-parameter descriptor.
                    // The returned local reference is consumed by GetString on the next line.
                    JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getLastRequest.()Ljava/lang/String;", null);
                    return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [global::Android.Runtime.RegisterAttribute("setLastRequest", "(Ljava/lang/String;)V", "")]
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {

                    // stackalloc puts the single argument on the stack. Its length must equal the
                    // number of parameters in the descriptor, which here is one String.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod("setLastRequest.(Ljava/lang/String;)V", __args);

                }
                finally
                {
                    // Frees the string passed to setLastRequest, whether the call returned or
                    // threw.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same getter and setter method pattern as LastRequest, calling getLastResponse and
        /// setLastResponse. ClearLastResponse below is a separate entry point for the same Java
        /// class.
        /// </summary>
        public static unsafe string LastResponse
        {
            [global::Android.Runtime.RegisterAttribute("getLastResponse", "()Ljava/lang/String;", "")]
            get
            {
                try
                {

                    // The result is a local reference, and GetString releases it through
                    // TransferLocalRef.
                    JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getLastResponse.()Ljava/lang/String;", null);
                    return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [global::Android.Runtime.RegisterAttribute("setLastResponse", "(Ljava/lang/String;)V", "")]
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {

                    // One argument slot for the single String parameter in (Ljava/lang/String;)V.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.StaticMethods.InvokeVoidMethod("setLastResponse.(Ljava/lang/String;)V", __args);

                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Calls the Java static clearLastResponse with no arguments, so null is passed as the
        /// argument pointer. What it resets is decided by the Java method.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("clearLastResponse", "()V", "")]
        public static unsafe void ClearLastResponse()
        {
            try
            {

                _members.StaticMethods.InvokeVoidMethod("clearLastResponse.()V", null);
            }
            finally
            {
            }
        }


        /// <summary>
        /// Sends a tag and a message to the Java static method d. Both strings become local
        /// references before the try block, and the finally block deletes them in the order they
        /// were created.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("d", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void D(string LogTag, string message)
        {
            IntPtr native_LogTag = JNIEnv.NewString(LogTag);
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {

                // Two slots, in the same order as the two String parameters in the descriptor.
                // Swapping them would send the message as the tag.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args[0] = new JniArgumentValue(native_LogTag);
                __args[1] = new JniArgumentValue(native_message);
                _members.StaticMethods.InvokeVoidMethod("d.(Ljava/lang/String;Ljava/lang/String;)V", __args);

            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_LogTag);
                JNIEnv.DeleteLocalRef(native_message);
            }
        }
        /// <summary>
        /// The three-argument form adds a Throwable passed by handle. A null tr is sent as
        /// IntPtr.Zero, which Java receives as null.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("d", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public static unsafe void D(string LogTag, string message, global::Java.Lang.Throwable tr)
        {
            IntPtr native_LogTag = JNIEnv.NewString(LogTag);
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args[0] = new JniArgumentValue(native_LogTag);
                __args[1] = new JniArgumentValue(native_message);
                // The cast to Java.Lang.Object reads the peer handle from any Throwable subclass.
                // No local reference is created for tr, so none is deleted below.
                __args[2] = new JniArgumentValue((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object)tr).Handle);
                _members.StaticMethods.InvokeVoidMethod("d.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", __args);

            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_LogTag);
                JNIEnv.DeleteLocalRef(native_message);
                // KeepAlive keeps tr reachable until after the call. Without it, the garbage
                // collector could finalize the wrapper and release its Java reference while Java
                // is still using the handle.
                global::System.GC.KeepAlive(tr);
            }
        }

        /// <summary>
        /// Same two-string marshaling as D, forwarding to the Java static method e.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("e", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void E(string LogTag, string message)
        {
            IntPtr native_LogTag = JNIEnv.NewString(LogTag);
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args[0] = new JniArgumentValue(native_LogTag);
                __args[1] = new JniArgumentValue(native_message);
                _members.StaticMethods.InvokeVoidMethod("e.(Ljava/lang/String;Ljava/lang/String;)V", __args);

            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_LogTag);
                JNIEnv.DeleteLocalRef(native_message);
            }
        }
        /// <summary>
        /// Same as the Throwable form of D, forwarding to e, with the same null handling and
        /// KeepAlive.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("e", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public static unsafe void E(string LogTag, string message, global::Java.Lang.Throwable tr)
        {
            IntPtr native_LogTag = JNIEnv.NewString(LogTag);
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args[0] = new JniArgumentValue(native_LogTag);
                __args[1] = new JniArgumentValue(native_message);
                __args[2] = new JniArgumentValue((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object)tr).Handle);
                _members.StaticMethods.InvokeVoidMethod("e.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", __args);

            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_LogTag);
                JNIEnv.DeleteLocalRef(native_message);
                global::System.GC.KeepAlive(tr);
            }
        }

        /// <summary>
        /// Calls the Java static getString and returns its result as a .NET string. Each overload
        /// below carries its own full descriptor, so the Java overload that runs is fixed by the
        /// exact parameter types and their order.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(I)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id)
        {
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args[0] = new JniArgumentValue(id);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(I)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Z is the JNI code for boolean, so the C# bool b is sent as a jboolean after the jint id.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(IZ)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, bool b)
        {
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(b);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(IZ)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Descriptor (IZI): the int id, then the bool b, then the int i, in exactly that order.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(IZI)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, bool b, int i)
        {
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(b);
                __args[2] = new JniArgumentValue(i);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(IZI)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Three jints in the order id, i, j. Because all three are ints, swapping the C# arguments
        /// sends them swapped to Java, and the compiler cannot catch it.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(III)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, int i, int j)
        {
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(i);
                __args[2] = new JniArgumentValue(j);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(III)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
        [global::Android.Runtime.RegisterAttribute("getString", "(IIIII)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, int a, int b, int c, int d)
        {
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(a);
                __args[2] = new JniArgumentValue(b);
                __args[3] = new JniArgumentValue(c);
                __args[4] = new JniArgumentValue(d);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(IIIII)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
        /// <summary>
        /// The seven arguments map one-to-one onto (IIIIILjava/lang/String;Z): five ints, then a
        /// String, then a boolean. For example, GetString(id, 320, 50, 0, 0, s, true) sends 320 and
        /// 50 as the second and third jints and true as the final jboolean.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(IIIIILjava/lang/String;Z)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, int w, int h, int offset_x, int offset_y, string custom_close_position, bool allow_offscreen)
        {
            // Only the string needs a local reference. The ints and the bool travel by value
            // inside JniArgumentValue.
            IntPtr native_custom_close_position = JNIEnv.NewString(custom_close_position);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [7];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(w);
                __args[2] = new JniArgumentValue(h);
                __args[3] = new JniArgumentValue(offset_x);
                __args[4] = new JniArgumentValue(offset_y);
                __args[5] = new JniArgumentValue(native_custom_close_position);
                __args[6] = new JniArgumentValue(allow_offscreen);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(IIIIILjava/lang/String;Z)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the one local reference this overload created, on success or on exception.
                JNIEnv.DeleteLocalRef(native_custom_close_position);
            }
        }
        /// <summary>
        /// (int, int, string) and (int, string, int) reach different Java methods. C# overload
        /// resolution picks by argument order, so GetString(1, 2, "x") calls (IILjava/lang/String;)
        /// while GetString(1, "x", 2) calls (ILjava/lang/String;I).
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(IILjava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, int i, string s)
        {
            IntPtr native_s = JNIEnv.NewString(s);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(i);
                __args[2] = new JniArgumentValue(native_s);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(IILjava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_s);
            }
        }
        /// <summary>
        /// Two string arguments mean two local references, and both are deleted in finally.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(IILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, int i, string s, string ss)
        {
            IntPtr native_s = JNIEnv.NewString(s);
            IntPtr native_ss = JNIEnv.NewString(ss);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(i);
                __args[2] = new JniArgumentValue(native_s);
                __args[3] = new JniArgumentValue(native_ss);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(IILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_s);
                JNIEnv.DeleteLocalRef(native_ss);
            }
        }
        /// <summary>
        /// Descriptor (ILjava/lang/String;): the jint id followed by one String.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(ILjava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, string s)
        {
            IntPtr native_s = JNIEnv.NewString(s);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(native_s);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(ILjava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_s);
            }
        }
        /// <summary>
        /// Here the String comes before the trailing int, matching (ILjava/lang/String;I).
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(ILjava/lang/String;I)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, string s, int i)
        {
            IntPtr native_s = JNIEnv.NewString(s);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(native_s);
                __args[2] = new JniArgumentValue(i);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(ILjava/lang/String;I)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_s);
            }
        }
        /// <summary>
        /// Argument order is id, s, i, ss, which must line up with
        /// (ILjava/lang/String;ILjava/lang/String;). Two strings are created and both are freed in
        /// finally.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(ILjava/lang/String;ILjava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, string s, int i, string ss)
        {
            IntPtr native_s = JNIEnv.NewString(s);
            IntPtr native_ss = JNIEnv.NewString(ss);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(native_s);
                __args[2] = new JniArgumentValue(i);
                __args[3] = new JniArgumentValue(native_ss);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(ILjava/lang/String;ILjava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_s);
                JNIEnv.DeleteLocalRef(native_ss);
            }
        }
        /// <summary>
        /// Descriptor (ILjava/lang/String;Ljava/lang/String;) with the two strings in the order s,
        /// ss.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(ILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, string s, string ss)
        {
            IntPtr native_s = JNIEnv.NewString(s);
            IntPtr native_ss = JNIEnv.NewString(ss);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(native_s);
                __args[2] = new JniArgumentValue(native_ss);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(ILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_s);
                JNIEnv.DeleteLocalRef(native_ss);
            }
        }
        /// <summary>
        /// J is the JNI code for a 64-bit long. Among the two-argument overloads, an int second
        /// argument binds here by implicit widening: GetString(7, 5) calls (IJ) with 5 sent as 5L.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getString", "(IJ)Ljava/lang/String;", "")]
        public static unsafe string GetString(int id, long l)
        {
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(l);
                JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod("getString.(IJ)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same two-string marshaling as D, forwarding to the Java static method i.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("i", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void I(string LogTag, string message)
        {
            IntPtr native_LogTag = JNIEnv.NewString(LogTag);
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args[0] = new JniArgumentValue(native_LogTag);
                __args[1] = new JniArgumentValue(native_message);
                _members.StaticMethods.InvokeVoidMethod("i.(Ljava/lang/String;Ljava/lang/String;)V", __args);

            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_LogTag);
                JNIEnv.DeleteLocalRef(native_message);
            }
        }
        /// <summary>
        /// Same as the Throwable form of D, forwarding to i.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("i", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public static unsafe void I(string LogTag, string message, global::Java.Lang.Throwable tr)
        {
            IntPtr native_LogTag = JNIEnv.NewString(LogTag);
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args[0] = new JniArgumentValue(native_LogTag);
                __args[1] = new JniArgumentValue(native_message);
                __args[2] = new JniArgumentValue((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object)tr).Handle);
                _members.StaticMethods.InvokeVoidMethod("i.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", __args);

            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_LogTag);
                JNIEnv.DeleteLocalRef(native_message);
                global::System.GC.KeepAlive(tr);
            }
        }



        /// <summary>
        /// Passes the listener's Java handle to registerListener and returns the Java method's
        /// boolean result unchanged. A null listener is sent as Java null. A ClogListener
        /// implementation that is not a Java.Lang.Object makes the cast throw InvalidCastException
        /// before any call is made.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("registerListener", "(Lcom/briritro/opensdk/utils/ClogListener;)Z", "")]
        public static unsafe bool RegisterListener(global::Com.Briritro.Opensdk.Utils.ClogListener listener)
        {
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                // InvokeBooleanMethod matches the Z return type in the descriptor and yields a C#
                // bool.
                bool __ret = _members.StaticMethods.InvokeBooleanMethod("registerListener.(Lcom/briritro/opensdk/utils/ClogListener;)Z", __args);
                return __ret;
            }
            finally
            {
                // Keeps the listener wrapper alive until the Java call has finished with its
                // handle.
                global::System.GC.KeepAlive(listener);
            }
        }

        /// <summary>
        /// Hands an Android Context to the Java setErrorContext by handle. A null context becomes
        /// Java null, and KeepAlive in finally protects the wrapper during the call.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("setErrorContext", "(Landroid/content/Context;)V", "")]
        public static unsafe void SetErrorContext(global::Android.Content.Context c)
        {
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args[0] = new JniArgumentValue((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object)c).Handle);
                _members.StaticMethods.InvokeVoidMethod("setErrorContext.(Landroid/content/Context;)V", __args);
            }
            finally
            {
                global::System.GC.KeepAlive(c);
            }
        }

        /// <summary>
        /// Calls the Java static unregisterAllListeners with no arguments. Unlike
        /// UnregisterListener, it returns nothing.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("unregisterAllListeners", "()V", "")]
        public static unsafe void UnregisterAllListeners()
        {
            try
            {

                _members.StaticMethods.InvokeVoidMethod("unregisterAllListeners.()V", null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Mirror of RegisterListener with the same null handling, cast requirement and KeepAlive.
        /// It returns the Java method's boolean result unchanged.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("unregisterListener", "(Lcom/briritro/opensdk/utils/ClogListener;)Z", "")]
        public static unsafe bool UnregisterListener(global::Com.Briritro.Opensdk.Utils.ClogListener listener)
        {
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                bool __ret = _members.StaticMethods.InvokeBooleanMethod("unregisterListener.(Lcom/briritro/opensdk/utils/ClogListener;)Z", __args);
                return __ret;
            }
            finally
            {
                global::System.GC.KeepAlive(listener);
            }
        }

        /// <summary>
        /// Same two-string marshaling as D, forwarding to the Java static method v.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("v", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void V(string LogTag, string message)
        {
            IntPtr native_LogTag = JNIEnv.NewString(LogTag);
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args[0] = new JniArgumentValue(native_LogTag);
                __args[1] = new JniArgumentValue(native_message);
                _members.StaticMethods.InvokeVoidMethod("v.(Ljava/lang/String;Ljava/lang/String;)V", __args);

            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_LogTag);
                JNIEnv.DeleteLocalRef(native_message);
            }
        }
        /// <summary>
        /// Same as the Throwable form of D, forwarding to v.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("v", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public static unsafe void V(string LogTag, string message, global::Java.Lang.Throwable tr)
        {
            IntPtr native_LogTag = JNIEnv.NewString(LogTag);
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args[0] = new JniArgumentValue(native_LogTag);
                __args[1] = new JniArgumentValue(native_message);
                __args[2] = new JniArgumentValue((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object)tr).Handle);
                _members.StaticMethods.InvokeVoidMethod("v.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", __args);

            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_LogTag);
                JNIEnv.DeleteLocalRef(native_message);
                global::System.GC.KeepAlive(tr);
            }
        }

        /// <summary>
        /// Same two-string marshaling as D, forwarding to the Java static method w.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("w", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void W(string LogTag, string message)
        {
            IntPtr native_LogTag = JNIEnv.NewString(LogTag);
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args[0] = new JniArgumentValue(native_LogTag);
                __args[1] = new JniArgumentValue(native_message);
                _members.StaticMethods.InvokeVoidMethod("w.(Ljava/lang/String;Ljava/lang/String;)V", __args);

            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_LogTag);
                JNIEnv.DeleteLocalRef(native_message);
            }
        }
        /// <summary>
        /// Same as the Throwable form of D, forwarding to w, with the same null handling and
        /// KeepAlive.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("w", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public static unsafe void W(string LogTag, string message, global::Java.Lang.Throwable tr)
        {
            IntPtr native_LogTag = JNIEnv.NewString(LogTag);
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {

                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args[0] = new JniArgumentValue(native_LogTag);
                __args[1] = new JniArgumentValue(native_message);
                __args[2] = new JniArgumentValue((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object)tr).Handle);
                _members.StaticMethods.InvokeVoidMethod("w.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", __args);

            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_LogTag);
                JNIEnv.DeleteLocalRef(native_message);
                global::System.GC.KeepAlive(tr);
            }
        }

        /// <summary>
        /// The single member table that every property and method above uses. It is created once
        /// when the type initializes and resolves each "name.descriptor" key to a Java field or
        /// method. Its class path must match the one in the Register attribute on this class, or
        /// every lookup fails.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/briritro/opensdk/utils/Clog", typeof(Clog));
    }
}
