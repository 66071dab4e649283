/*
 * A managed peer for a Java class of the same name, with string Expires and Frequency properties,
 * an int Interval, and int or string arrays read and written through paired get and set methods.
 * Each managed member forwards to its Java counterpart through the shared _members table,
 * converting strings and arrays at the JNI boundary and releasing the local references it creates.
 * The static n_ methods run the other way: when Java calls one of these methods on an object
 * backed by a managed subclass, they find the managed peer and call its virtual member. The
 * Register attribute names a Get…Handler method for each member, and that method supplies the
 * callback delegate, building it once and caching it in a cb_ field.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Briritro.Opensdk.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']"
    [global::Android.Runtime.Register("com/briritro/opensdk/utils/W3CRepeatRule", DoNotGenerateAcw = true)]
    public class W3CRepeatRule : global::Java.Lang.Object
    {

        /// <summary>
        /// Binds this type to the Java class path and looks up and caches method IDs by
        /// "name.signature" keys such as "getInterval.()I". Every property, method and constructor
        /// here goes through it, and it supplies the class handle and type reported below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/briritro/opensdk/utils/W3CRepeatRule", typeof(global::Com.Briritro.Opensdk.Utils.W3CRepeatRule));

        /// <summary>
        /// Raw JNI handle of the bound Java class, taken from the same peer type as ThresholdClass.
        /// The "new" hides the member of the same name in the base class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared member table, so the base Java.Lang.Object resolves methods against
        /// this class rather than its parent.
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
        /// Java class handle that the base type compares against when deciding how to dispatch
        /// calls for this object.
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
        /// Managed type paired with ThresholdClass. An instance of a managed subclass differs from
        /// it, which is how invocations recognise a subclass.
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
        /// Used by the runtime to wrap a Java object that already exists. The transfer value says
        /// whether this wrapper takes over the given reference or makes its own.
        /// </summary>
        protected W3CRepeatRule(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        /// <summary>
        /// Caches the callback delegate for getExpires. GetGetExpiresHandler fills it on first
        /// request and returns the cached delegate afterwards.
        /// </summary>
        static Delegate cb_getExpires;

        static Delegate cb_setExpires_Ljava_lang_String_;

        public virtual unsafe string Expires
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='getExpires' and count(parameter)=0]"
            [Register("getExpires", "()Ljava/lang/String;", "GetGetExpiresHandler")]
            get
            {
                // The key must match the Java method's name and JNI signature exactly. A mismatch
                // makes method lookup fail at run time, not at compile time.
                const string __id = "getExpires.()Ljava/lang/String;";

                try
                {
                    // Called with no arguments. For a plain W3CRepeatRule this is an ordinary
                    // virtual call. For a managed subclass the Java method is called
                    // non-virtually, so an override that calls base does not recurse back into
                    // itself.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef hands the returned local reference to the conversion, which
                    // releases it after building the .NET string. The caller has nothing left to
                    // free.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='setExpires' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setExpires", "(Ljava/lang/String;)V", "GetSetExpires_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setExpires.(Ljava/lang/String;)V";

                // Creates a Java string as a local reference before the try block, so the finally
                // block can always delete it, even if the call throws.
                var __ptr0 = JNIEnv.NewString(value);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(__ptr0);
                    // The single argument is the Java string handle. The Java setter receives a
                    // reference to that string, not the managed string.
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Releasing the local reference here keeps repeated setter calls from filling
                    // the JNI local reference table, whether the call returned or threw.
                    JNIEnv.DeleteLocalRef(__ptr0);
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getFrequency. It follows the same lazy pattern as the
        /// Expires delegates.
        /// </summary>
        static Delegate cb_getFrequency;

        static Delegate cb_setFrequency_Ljava_lang_String_;

        public virtual unsafe string Frequency
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='getFrequency' and count(parameter)=0]"
            [Register("getFrequency", "()Ljava/lang/String;", "GetGetFrequencyHandler")]
            get
            {
                const string __id = "getFrequency.()Ljava/lang/String;";

                try
                {
                    // Same call path as the Expires getter, but keyed to getFrequency's signature.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Converts the returned Java string and takes over its local reference, just
                    // as Expires does.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='setFrequency' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setFrequency", "(Ljava/lang/String;)V", "GetSetFrequency_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setFrequency.(Ljava/lang/String;)V";

                // Local Java string for the new value. It lives only for this call and is deleted
                // in the finally block.
                var __ptr0 = JNIEnv.NewString(value);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(__ptr0);
                    // Calls setFrequency with that string handle. As with Expires, the managed
                    // value is not kept anywhere on this side.
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Frees the local string reference whatever the outcome of the call.
                    JNIEnv.DeleteLocalRef(__ptr0);
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getInterval. It feeds the (int) JNI signature, so the
        /// callback returns a plain int.
        /// </summary>
        static Delegate cb_getInterval;

        static Delegate cb_setInterval_I;

        /// <summary>
        /// The interval is a Java int, so no references are created in either direction and the
        /// finally blocks below have nothing to release.
        /// </summary>
        public virtual unsafe int Interval
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='getInterval' and count(parameter)=0]"
            [Register("getInterval", "()I", "GetGetIntervalHandler")]
            get
            {
                const string __id = "getInterval.()I";

                try
                {
                    // A Java int maps directly to Int32. The value comes back as is, with no
                    // handle to convert or free.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='setInterval' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("setInterval", "(I)V", "GetSetInterval_IHandler")]
            set
            {
                // "(I)V" takes one Java int and returns void. The key must keep this exact form to
                // resolve.
                const string __id = "setInterval.(I)V";

                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // A primitive argument travels by value inside JniArgumentValue. A value such
                    // as 3 reaches the Java setter unchanged, with no range check on this side.
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getDaysInMonth, returned by GetGetDaysInMonthHandler.
        /// </summary>
        static Delegate cb_getDaysInMonth;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='getDaysInMonth' and count(parameter)=0]"
        [Register("getDaysInMonth", "()[I", "GetGetDaysInMonthHandler")]
        public virtual unsafe int[] GetDaysInMonth()
        {
            const string __id = "getDaysInMonth.()[I";

            try
            {
                // The Java method returns an int array object, so it is fetched as an object
                // reference and converted below.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Builds a managed int[] from the returned Java array and takes over the local
                // reference. The cast matches the element type passed in.
                return (int[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(int));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for getDaysInWeek, following the same pattern as the other
        /// array getters.
        /// </summary>
        static Delegate cb_getDaysInWeek;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='getDaysInWeek' and count(parameter)=0]"
        [Register("getDaysInWeek", "()[I", "GetGetDaysInWeekHandler")]
        public virtual unsafe int[] GetDaysInWeek()
        {
            const string __id = "getDaysInWeek.()[I";

            try
            {
                // Same fetch as GetDaysInMonth but keyed to getDaysInWeek. The result is converted
                // to int[] the same way.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return (int[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(int));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for getDaysInYear.
        /// </summary>
        static Delegate cb_getDaysInYear;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='getDaysInYear' and count(parameter)=0]"
        [Register("getDaysInYear", "()[I", "GetGetDaysInYearHandler")]
        public virtual unsafe int[] GetDaysInYear()
        {
            const string __id = "getDaysInYear.()[I";

            try
            {
                // Calls getDaysInYear. Its "()[I" signature means an int array comes back and is
                // converted just below.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return (int[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(int));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for getExceptionDates, the only array getter here whose
        /// elements are strings.
        /// </summary>
        static Delegate cb_getExceptionDates;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='getExceptionDates' and count(parameter)=0]"
        [Register("getExceptionDates", "()[Ljava/lang/String;", "GetGetExceptionDatesHandler")]
        public virtual unsafe string[] GetExceptionDates()
        {
            const string __id = "getExceptionDates.()[Ljava/lang/String;";

            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Converts the returned Java String[] element by element into a managed string[],
                // using typeof(string) as the element type, and takes over the array's local
                // reference.
                return (string[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(string));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for getMonthsInYear.
        /// </summary>
        static Delegate cb_getMonthsInYear;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='getMonthsInYear' and count(parameter)=0]"
        [Register("getMonthsInYear", "()[I", "GetGetMonthsInYearHandler")]
        public virtual unsafe int[] GetMonthsInYear()
        {
            const string __id = "getMonthsInYear.()[I";

            try
            {
                // Calls getMonthsInYear. The int array result is converted the same way as the
                // other int array getters.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return (int[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(int));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for getWeeksInMonth.
        /// </summary>
        static Delegate cb_getWeeksInMonth;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='getWeeksInMonth' and count(parameter)=0]"
        [Register("getWeeksInMonth", "()[I", "GetGetWeeksInMonthHandler")]
        public virtual unsafe int[] GetWeeksInMonth()
        {
            const string __id = "getWeeksInMonth.()[I";

            try
            {
                // Calls getWeeksInMonth and converts the returned int array into int[].
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return (int[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(int));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for setDaysInMonth, used when Java calls the setter on a
        /// managed subclass.
        /// </summary>
        static Delegate cb_setDaysInMonth_arrayI;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='setDaysInMonth' and count(parameter)=1 and parameter[1][@type='int[]']]"
        [Register("setDaysInMonth", "([I)V", "GetSetDaysInMonth_arrayIHandler")]
        public virtual unsafe void SetDaysInMonth(int[] daysInMonth)
        {
            const string __id = "setDaysInMonth.([I)V";

            // Builds a Java int array from the managed array before the try block, so the finally
            // block can copy back and release it.
            var native_daysInMonth = JNIEnv.NewArray(daysInMonth);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_daysInMonth);
                // Passes the Java array to setDaysInMonth. The Java side receives that array, not
                // the managed one.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The copy-back and release run only when a managed array was given. With null
                // there is nothing to copy into.
                if (daysInMonth != null)
                {
                    // Copies the Java array's contents back into the caller's array, so any change
                    // the Java setter made to the elements shows up in the managed array.
                    JNIEnv.CopyArray(native_daysInMonth, daysInMonth);
                    // Deletes the Java array's local reference once its contents have been copied
                    // back.
                    JNIEnv.DeleteLocalRef(native_daysInMonth);
                }
                // Keeps the managed array reachable until the native call and the copy-back have
                // finished.
                GC.KeepAlive(daysInMonth);
            }
        }

        /// <summary>
        /// Cached callback delegate for setDaysInWeek.
        /// </summary>
        static Delegate cb_setDaysInWeek_arrayI;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='setDaysInWeek' and count(parameter)=1 and parameter[1][@type='int[]']]"
        [Register("setDaysInWeek", "([I)V", "GetSetDaysInWeek_arrayIHandler")]
        public virtual unsafe void SetDaysInWeek(int[] daysInWeek)
        {
            const string __id = "setDaysInWeek.([I)V";

            // Java int array for the days-in-week values. It lives until the finally block
            // releases it.
            var native_daysInWeek = JNIEnv.NewArray(daysInWeek);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_daysInWeek);
                // Calls setDaysInWeek with that array. The copy-back, release and KeepAlive steps
                // below work the same as in SetDaysInMonth.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // A null argument skips the copy-back and release, just as in the other array
                // setters.
                if (daysInWeek != null)
                {
                    // Writes the Java array's current elements back into daysInWeek after the
                    // call.
                    JNIEnv.CopyArray(native_daysInWeek, daysInWeek);
                    JNIEnv.DeleteLocalRef(native_daysInWeek);
                }
                GC.KeepAlive(daysInWeek);
            }
        }

        /// <summary>
        /// Cached callback delegate for setDaysInYear.
        /// </summary>
        static Delegate cb_setDaysInYear_arrayI;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='setDaysInYear' and count(parameter)=1 and parameter[1][@type='int[]']]"
        [Register("setDaysInYear", "([I)V", "GetSetDaysInYear_arrayIHandler")]
        public virtual unsafe void SetDaysInYear(int[] daysInYear)
        {
            const string __id = "setDaysInYear.([I)V";

            // Java int array built from daysInYear before the call.
            var native_daysInYear = JNIEnv.NewArray(daysInYear);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_daysInYear);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Copy-back and release happen only for a non-null array. KeepAlive still runs in
                // both cases.
                if (daysInYear != null)
                {
                    // Carries any change to the elements made on the Java side back into the
                    // caller's array.
                    JNIEnv.CopyArray(native_daysInYear, daysInYear);
                    JNIEnv.DeleteLocalRef(native_daysInYear);
                }
                GC.KeepAlive(daysInYear);
            }
        }

        /// <summary>
        /// Cached callback delegate for setExceptionDates, the string-array setter.
        /// </summary>
        static Delegate cb_setExceptionDates_arrayLjava_lang_String_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='setExceptionDates' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
        [Register("setExceptionDates", "([Ljava/lang/String;)V", "GetSetExceptionDates_arrayLjava_lang_String_Handler")]
        public virtual unsafe void SetExceptionDates(string[] exceptionDates)
        {
            const string __id = "setExceptionDates.([Ljava/lang/String;)V";

            // Builds a Java String[] from the managed strings. Each element becomes a Java string
            // inside that array.
            var native_exceptionDates = JNIEnv.NewArray(exceptionDates);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_exceptionDates);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The same null guard as the int array setters, so a null argument is passed
                // through without any copy-back.
                if (exceptionDates != null)
                {
                    // Copies the Java array's elements back into exceptionDates as managed strings
                    // after the call.
                    JNIEnv.CopyArray(native_exceptionDates, exceptionDates);
                    JNIEnv.DeleteLocalRef(native_exceptionDates);
                }
                GC.KeepAlive(exceptionDates);
            }
        }

        /// <summary>
        /// Cached callback delegate for setMonthsInYear.
        /// </summary>
        static Delegate cb_setMonthsInYear_arrayI;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='setMonthsInYear' and count(parameter)=1 and parameter[1][@type='int[]']]"
        [Register("setMonthsInYear", "([I)V", "GetSetMonthsInYear_arrayIHandler")]
        public virtual unsafe void SetMonthsInYear(int[] monthsInYear)
        {
            const string __id = "setMonthsInYear.([I)V";

            // Java int array built from monthsInYear before the call.
            var native_monthsInYear = JNIEnv.NewArray(monthsInYear);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_monthsInYear);
                // Calls setMonthsInYear. The finally block copies back, releases and keeps the
                // argument alive, as in the other setters.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The copy-back and release are skipped when monthsInYear is null.
                if (monthsInYear != null)
                {
                    JNIEnv.CopyArray(native_monthsInYear, monthsInYear);
                    JNIEnv.DeleteLocalRef(native_monthsInYear);
                }
                GC.KeepAlive(monthsInYear);
            }
        }

        /// <summary>
        /// Cached callback delegate for setWeeksInMonth.
        /// </summary>
        static Delegate cb_setWeeksInMonth_arrayI;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/method[@name='setWeeksInMonth' and count(parameter)=1 and parameter[1][@type='int[]']]"
        [Register("setWeeksInMonth", "([I)V", "GetSetWeeksInMonth_arrayIHandler")]
        public virtual unsafe void SetWeeksInMonth(int[] weeksInMonth)
        {
            const string __id = "setWeeksInMonth.([I)V";

            // Java int array built from weeksInMonth before the call.
            var native_weeksInMonth = JNIEnv.NewArray(weeksInMonth);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_weeksInMonth);
                // Calls setWeeksInMonth with that array. The finally block then follows the same
                // steps as SetDaysInMonth.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // The copy-back and release are skipped when weeksInMonth is null.
                if (weeksInMonth != null)
                {
                    JNIEnv.CopyArray(native_weeksInMonth, weeksInMonth);
                    JNIEnv.DeleteLocalRef(native_weeksInMonth);
                }
                GC.KeepAlive(weeksInMonth);
            }
        }

        // native method implementations
        static IntPtr n_GetExpires(IntPtr jnienv, IntPtr native__this)
        {
            // Java calls in here when getExpires runs on an object backed by a managed peer.
            // DoNotTransfer is used because the reference belongs to the JNI caller and must not
            // be released here.
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the possibly overridden managed property and returns a new Java string as the
            // return value of the Java method.
            return JNIEnv.NewString(__this.Expires);
        }

        /// <summary>
        /// Named in the Register attribute on the Expires getter. It builds the callback delegate
        /// once and hands it to the runtime.
        /// </summary>
        static Delegate GetGetExpiresHandler()
        {
            // JNINativeWrapper wraps n_GetExpires, cast to the matching marshal delegate type, so
            // the callback can be bound to the Java method.
            if (cb_getExpires == null)
                cb_getExpires = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetExpires);
            return cb_getExpires;
        }


        /// <summary>
        /// Callback for setExpires. Both references belong to the caller, so neither is released
        /// here.
        /// </summary>
        static void n_SetExpires_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_expires)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the Java string argument to a managed string without taking over its
            // reference.
            var expires = JNIEnv.GetString(native_expires, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual property, so a subclass override of Expires receives the
            // value.
            __this.Expires = expires;
        }

        /// <summary>
        /// Lazily creates and caches the setExpires callback delegate.
        /// </summary>
        static Delegate GetSetExpires_Ljava_lang_String_Handler()
        {
            if (cb_setExpires_Ljava_lang_String_ == null)
                cb_setExpires_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetExpires_Ljava_lang_String_);
            return cb_setExpires_Ljava_lang_String_;
        }

        static IntPtr n_GetFrequency(IntPtr jnienv, IntPtr native__this)
        {
            // Looks up the managed peer for the Java object the callback was invoked on.
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed Frequency value to Java as a new Java string.
            return JNIEnv.NewString(__this.Frequency);
        }

        /// <summary>
        /// Supplies the cached getFrequency callback, creating it on first request.
        /// </summary>
        static Delegate GetGetFrequencyHandler()
        {
            if (cb_getFrequency == null)
                cb_getFrequency = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetFrequency);
            return cb_getFrequency;
        }

        static void n_SetFrequency_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_frequency)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the incoming Java string without taking over the caller's reference.
            var frequency = JNIEnv.GetString(native_frequency, JniHandleOwnership.DoNotTransfer);
            // Assigns through the virtual setter, so a subclass override runs.
            __this.Frequency = frequency;
        }

        /// <summary>
        /// Supplies the cached setFrequency callback delegate.
        /// </summary>
        static Delegate GetSetFrequency_Ljava_lang_String_Handler()
        {
            if (cb_setFrequency_Ljava_lang_String_ == null)
                cb_setFrequency_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetFrequency_Ljava_lang_String_);
            return cb_setFrequency_Ljava_lang_String_;
        }

        static int n_GetInterval(IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer for the incoming Java reference.
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The int goes back to Java directly. There is no reference to create or free.
            return __this.Interval;
        }

        /// <summary>
        /// Supplies the cached getInterval callback, using the int-returning marshal delegate type.
        /// </summary>
        static Delegate GetGetIntervalHandler()
        {
            if (cb_getInterval == null)
                cb_getInterval = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetInterval);
            return cb_getInterval;
        }

        static void n_SetInterval_I(IntPtr jnienv, IntPtr native__this, int interval)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java's int argument arrives as a plain int and is assigned through the virtual
            // property.
            __this.Interval = interval;
        }

        /// <summary>
        /// Supplies the cached setInterval callback delegate.
        /// </summary>
        static Delegate GetSetInterval_IHandler()
        {
            if (cb_setInterval_I == null)
                cb_setInterval_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetInterval_I);
            return cb_setInterval_I;
        }

        static IntPtr n_GetDaysInMonth(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed int[] from the virtual getter into a new Java array, which
            // becomes the Java method's return value.
            return JNIEnv.NewArray(__this.GetDaysInMonth());
        }

        /// <summary>
        /// Supplies the cached getDaysInMonth callback delegate.
        /// </summary>
        static Delegate GetGetDaysInMonthHandler()
        {
            if (cb_getDaysInMonth == null)
                cb_getDaysInMonth = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetDaysInMonth);
            return cb_getDaysInMonth;
        }

        static IntPtr n_GetDaysInWeek(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the result of the managed getDaysInWeek to Java as a new Java int array.
            return JNIEnv.NewArray(__this.GetDaysInWeek());
        }

        static Delegate GetGetDaysInWeekHandler()
        {
            if (cb_getDaysInWeek == null)
                cb_getDaysInWeek = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetDaysInWeek);
            return cb_getDaysInWeek;
        }

        static IntPtr n_GetDaysInYear(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the result of the managed getDaysInYear to Java as a new Java int array.
            return JNIEnv.NewArray(__this.GetDaysInYear());
        }

        static Delegate GetGetDaysInYearHandler()
        {
            if (cb_getDaysInYear == null)
                cb_getDaysInYear = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetDaysInYear);
            return cb_getDaysInYear;
        }

        static IntPtr n_GetExceptionDates(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed string[] into a Java String[] to return to the Java caller.
            return JNIEnv.NewArray(__this.GetExceptionDates());
        }

        static Delegate GetGetExceptionDatesHandler()
        {
            if (cb_getExceptionDates == null)
                cb_getExceptionDates = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetExceptionDates);
            return cb_getExceptionDates;
        }

        static IntPtr n_GetMonthsInYear(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the result of the managed getMonthsInYear to Java as a new Java int array.
            return JNIEnv.NewArray(__this.GetMonthsInYear());
        }

        static Delegate GetGetMonthsInYearHandler()
        {
            if (cb_getMonthsInYear == null)
                cb_getMonthsInYear = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetMonthsInYear);
            return cb_getMonthsInYear;
        }

        static IntPtr n_GetWeeksInMonth(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the result of the managed getWeeksInMonth to Java as a new Java int array.
            return JNIEnv.NewArray(__this.GetWeeksInMonth());
        }

        static Delegate GetGetWeeksInMonthHandler()
        {
            if (cb_getWeeksInMonth == null)
                cb_getWeeksInMonth = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetWeeksInMonth);
            return cb_getWeeksInMonth;
        }

        static void n_SetDaysInMonth_arrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_daysInMonth)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the caller's Java array into a managed int[] without taking over the
            // reference.
            int[] daysInMonth = (int[]) JNIEnv.GetArray(native_daysInMonth, JniHandleOwnership.DoNotTransfer, typeof(int));
            // Calls the virtual managed setter, which, unless a subclass overrides it, forwards
            // back to Java.
            __this.SetDaysInMonth(daysInMonth);
            // The copy-back here mirrors the one in the managed setters. Any change made to the
            // managed elements is written into the caller's Java array, and a null array is left
            // alone.
            if (daysInMonth != null)
                JNIEnv.CopyArray(daysInMonth, native_daysInMonth);
        }

        static Delegate GetSetDaysInMonth_arrayIHandler()
        {
            if (cb_setDaysInMonth_arrayI == null)
                cb_setDaysInMonth_arrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetDaysInMonth_arrayI);
            return cb_setDaysInMonth_arrayI;
        }

        static void n_SetDaysInWeek_arrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_daysInWeek)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same conversion for setDaysInWeek. The reference stays with the caller.
            int[] daysInWeek = (int[]) JNIEnv.GetArray(native_daysInWeek, JniHandleOwnership.DoNotTransfer, typeof(int));
            __this.SetDaysInWeek(daysInWeek);
            // Writes the managed elements back into the Java array when one was given.
            if (daysInWeek != null)
                JNIEnv.CopyArray(daysInWeek, native_daysInWeek);
        }

        static Delegate GetSetDaysInWeek_arrayIHandler()
        {
            if (cb_setDaysInWeek_arrayI == null)
                cb_setDaysInWeek_arrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetDaysInWeek_arrayI);
            return cb_setDaysInWeek_arrayI;
        }

        static void n_SetDaysInYear_arrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_daysInYear)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same conversion for setDaysInYear.
            int[] daysInYear = (int[]) JNIEnv.GetArray(native_daysInYear, JniHandleOwnership.DoNotTransfer, typeof(int));
            __this.SetDaysInYear(daysInYear);
            // Keeps the caller's Java array in step with any change made on the managed side.
            if (daysInYear != null)
                JNIEnv.CopyArray(daysInYear, native_daysInYear);
        }

        static Delegate GetSetDaysInYear_arrayIHandler()
        {
            if (cb_setDaysInYear_arrayI == null)
                cb_setDaysInYear_arrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetDaysInYear_arrayI);
            return cb_setDaysInYear_arrayI;
        }

        static void n_SetExceptionDates_arrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_exceptionDates)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the Java String[] argument into a managed string[] for the virtual setter.
            string[] exceptionDates = (string[]) JNIEnv.GetArray(native_exceptionDates, JniHandleOwnership.DoNotTransfer, typeof(string));
            __this.SetExceptionDates(exceptionDates);
            // Copies the managed strings back into the Java array when one was passed.
            if (exceptionDates != null)
                JNIEnv.CopyArray(exceptionDates, native_exceptionDates);
        }

        static Delegate GetSetExceptionDates_arrayLjava_lang_String_Handler()
        {
            if (cb_setExceptionDates_arrayLjava_lang_String_ == null)
                cb_setExceptionDates_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetExceptionDates_arrayLjava_lang_String_);
            return cb_setExceptionDates_arrayLjava_lang_String_;
        }

        static void n_SetMonthsInYear_arrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_monthsInYear)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same conversion and copy-back pattern for setMonthsInYear.
            int[] monthsInYear = (int[]) JNIEnv.GetArray(native_monthsInYear, JniHandleOwnership.DoNotTransfer, typeof(int));
            __this.SetMonthsInYear(monthsInYear);
            if (monthsInYear != null)
                JNIEnv.CopyArray(monthsInYear, native_monthsInYear);
        }

        static Delegate GetSetMonthsInYear_arrayIHandler()
        {
            if (cb_setMonthsInYear_arrayI == null)
                cb_setMonthsInYear_arrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetMonthsInYear_arrayI);
            return cb_setMonthsInYear_arrayI;
        }

        static void n_SetWeeksInMonth_arrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_weeksInMonth)
        {
            global::Com.Briritro.Opensdk.Utils.W3CRepeatRule __this = global::Java.Lang.Object.GetObject<W3CRepeatRule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same conversion and copy-back pattern for setWeeksInMonth.
            int[] weeksInMonth = (int[]) JNIEnv.GetArray(native_weeksInMonth, JniHandleOwnership.DoNotTransfer, typeof(int));
            __this.SetWeeksInMonth(weeksInMonth);
            if (weeksInMonth != null)
                JNIEnv.CopyArray(weeksInMonth, native_weeksInMonth);
        }

        static Delegate GetSetWeeksInMonth_arrayIHandler()
        {
            if (cb_setWeeksInMonth_arrayI == null)
                cb_setWeeksInMonth_arrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetWeeksInMonth_arrayI);
            return cb_setWeeksInMonth_arrayI;
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='W3CRepeatRule']/constructor[@name='W3CRepeatRule' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe W3CRepeatRule() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java object exists for this peer, so no second
            // Java instance may be created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Starts creating the Java instance through the no-argument constructor, passing
                // GetType() so that a managed subclass gets its own matching Java type.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                // Takes over the new local reference. This must happen before
                // FinishCreateInstance, so this object is already the registered peer while the
                // Java constructor completes.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes the Java constructor call on the instance now bound to this peer.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

    }




}
