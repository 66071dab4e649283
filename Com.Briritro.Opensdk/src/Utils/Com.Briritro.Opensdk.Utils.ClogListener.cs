/*
 * Binds an abstract Java listener class and its nested Java enum over JNI, so managed code can
 * implement the listener or call one built in Java. Calls run both ways. When Java calls
 * getLogLevel or either onReceiveMessage overload on a managed subclass, the static n_ callbacks
 * find the managed peer and call the abstract member. When a Java-implemented instance reaches
 * managed code, ClogListenerInvoker sends each abstract member back to Java. Each class keeps one
 * static _members table, keyed by its JNI class name, and every field read, method call and
 * constructor goes through it. The enum's constants are read from Java static fields on each
 * access and are not cached here.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/utils/ClogListener", DoNotGenerateAcw=true)]
	public abstract class ClogListener : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener.LOG_LEVEL']"
		[global::Android.Runtime.Register ("com/briritro/opensdk/utils/ClogListener$LOG_LEVEL", DoNotGenerateAcw=true)]
		public sealed class LOG_LEVEL : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener.LOG_LEVEL']/field[@name='D']"
			[Register ("D")]
			public static global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL D {
				// Reads the Java static field D on every access. The id joins the field name to
				// its JNI type signature. GetObject takes over the returned local reference, so
				// the reference needs no separate delete, and the null-forgiving operator assumes
				// the field is set.
				get {
					const string __id = "D.Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener.LOG_LEVEL']/field[@name='E']"
			[Register ("E")]
			public static global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL E {
				// Same lookup as D, but for field E. Only the name before the dot differs, so a
				// wrong name there fails at run time, not at compile time.
				get {
					const string __id = "E.Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener.LOG_LEVEL']/field[@name='I']"
			[Register ("I")]
			public static global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL I {
				// Same lookup as D, for field I.
				get {
					const string __id = "I.Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener.LOG_LEVEL']/field[@name='V']"
			[Register ("V")]
			public static global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL V {
				// Same lookup as D, for field V.
				get {
					const string __id = "V.Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener.LOG_LEVEL']/field[@name='W']"
			[Register ("W")]
			public static global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL W {
				// Same lookup as D, for field W. None of the five getters keeps its result, so
				// each read is a fresh JNI call.
				get {
					const string __id = "W.Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Raw JNI handle of the enum's Java class, as held by _members.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the Java.Lang.Object base the same _members table that the static members use,
			/// so instance and static calls resolve against one Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy target generic parameter's `DynamicallyAccessedMembersAttribute`. The generic parameter of the source method or type does not have matching annotations.", Justification = "Roslyn unable to propagate the annotations. https://github.com/dotnet/roslyn/issues/100276")]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the bound Java class handle to the base class, taken from _members and not
			/// looked up again.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy annotation requirements. The annotations must match the annotations of the target.", Justification = "Roslyn unable to propagate the annotations. https://github.com/dotnet/roslyn/issues/100276")]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports the managed type recorded in _members, here LOG_LEVEL itself.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy annotation requirements. The annotations must match the annotations of the target.", Justification = "Roslyn unable to propagate the annotations. https://github.com/dotnet/roslyn/issues/100276")]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java constant, and transfer says whether the wrapper takes over
			/// the reference. It is internal because constants only come from Java, through the
			/// getters, ValueOf or Values.
			/// </summary>
			internal LOG_LEVEL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Built once for the type from the JNI class name and the managed type. Every field
			/// and method lookup above goes through it by name and signature.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/briritro/opensdk/utils/ClogListener$LOG_LEVEL", typeof (LOG_LEVEL));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2090:Value passed to parameter 'klass' of method 'Java.Interop.JniPeerMembers.JniStaticMethods.InvokeObjectMethod(string, Java.Interop.JniArgumentValue*)' can not be statically determined and may not meet 'DynamicallyAccessedMembersAttribute' requirements.", Justification = "XAPeerMembers.ManagedPeerType is set by JCW")]
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener.LOG_LEVEL']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;", "")]
			public static unsafe global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL? ValueOf (string name)
			{
				// Turns the managed name into a new JNI local string reference. The finally block
				// deletes it whether valueOf returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// One stack slot, matching the single String parameter in the signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java's valueOf matches a constant by its exact name and throws for an
					// unknown one. So a bad name surfaces as an exception, not as a null result.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;", __args);
					// TransferLocalRef hands the returned local reference to the wrapper, so it is
					// not deleted here.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2090:Value passed to parameter 'klass' of method 'Java.Interop.JniPeerMembers.JniStaticMethods.InvokeObjectMethod(string)' can not be statically determined and may not meet 'DynamicallyAccessedMembersAttribute' requirements.", Justification = "XAPeerMembers.ManagedPeerType is set by JCW")]
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener.LOG_LEVEL']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;", "")]
			public static unsafe global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL[] Values ()
			{
				// Calls Java's values(), which returns a new array of every constant in
				// declaration order. There are no arguments, so null stands for the argument
				// pointer.
				JniObjectReference _ret = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;", null);
				// GetArray builds a managed LOG_LEVEL array from the Java array and takes over its
				// local reference. The cast relies on the element type passed as the third
				// argument.
				return (global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL[]) JNIEnv.GetArray (_ret.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL));
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener']/method[@name='getLogLevel' and count(parameter)=0]"
		public abstract global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL LogLevel {
			// Subclasses supply the level. The handler name in Register points the runtime at
			// GetGetLogLevelHandler, which sends Java's getLogLevel() to this getter.
			[Register ("getLogLevel", "()Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;", "GetGetLogLevelHandler")]
			get;
		}

		/// <summary>
		/// Three-argument callback: a LOG_LEVEL and two strings, all of which Java may pass as
		/// null. Java calls reach it through n_OnReceiveMessage_…_Ljava_lang_String_ below.
		/// </summary>
		[Register ("onReceiveMessage", "(Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;Ljava/lang/String;Ljava/lang/String;)V", "GetOnReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void OnReceiveMessage (global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL? p0, string? p1, string? p2);

		/// <summary>
		/// Overload with a Throwable as the fourth argument. The overloads are separate Java
		/// methods, so a subclass must implement both, even if one only calls the other.
		/// </summary>
		[Register ("onReceiveMessage", "(Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetOnReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public abstract void OnReceiveMessage (global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL? p0, string? p1, string? p2, global::Java.Lang.Throwable? p3);

		/// <summary>
		/// Raw JNI handle of the listener's Java class, as held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shares the class's _members table with the base, so the constructor and the callbacks
		/// resolve against the same Java class.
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
		/// Managed type recorded in _members, ClogListener itself and not a subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy annotation requirements. The annotations must match the annotations of the target.", Justification = "Roslyn unable to propagate the annotations. https://github.com/dotnet/roslyn/issues/100276")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. Transfer decides whether this wrapper owns the
		/// handle, and no Java constructor runs.
		/// </summary>
		protected ClogListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Member table for the listener class, used by the default constructor to find the Java
		/// ()V constructor.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/briritro/opensdk/utils/ClogListener", typeof (ClogListener));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener']/constructor[@name='ClogListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ClogListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object was created first and is only now
			// getting its managed peer. Running the Java constructor again would make a second
			// object, so the method stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is used rather than the base type, so a managed subclass gets an
				// instance of its own Java peer class. StartCreateInstance allocates that object
				// for the ()V constructor.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance, because that step runs the
				// constructor on this object through its handle.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the getLogLevel callback. It is created on the first request and returned
		/// on each later one.
		/// </summary>
		static Delegate cb_getLogLevel;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime registers as the native body of getLogLevel. The cast
		/// to _JniMarshal_PP_L fixes its shape: two pointers in, one pointer out.
		/// </summary>
		static Delegate GetGetLogLevelHandler ()
		{
			if (cb_getLogLevel == null)
				cb_getLogLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogLevel);
			return cb_getLogLevel;
		}

		/// <summary>
		/// Java enters here. It finds the managed peer for native__this without taking ownership,
		/// because the caller still owns that reference. It then reads LogLevel and returns a new
		/// local reference for Java to use.
		/// </summary>
		static IntPtr n_GetLogLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.Utils.ClogListener __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.LogLevel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for the three-argument onReceiveMessage, created on first request and then
		/// reused.
		/// </summary>
		static Delegate cb_onReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPLLL_V cast matches the JNI environment, the receiver and three object
		/// arguments, with no return value.
		/// </summary>
		static Delegate GetOnReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_);
			return cb_onReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Unpacks each JNI argument into managed form without taking ownership, since the Java
		/// caller still owns those references. It then calls the subclass's three-argument
		/// override.
		/// </summary>
		static void n_OnReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Briritro.Opensdk.Utils.ClogListener __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL? p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMessage (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for the four-argument onReceiveMessage, created on first request and then
		/// reused.
		/// </summary>
		static Delegate cb_onReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPLLLL_V cast adds a fourth object argument for the Throwable.
		/// </summary>
		static Delegate GetOnReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_onReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_OnReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_onReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Same unpacking as the three-argument callback, plus the Throwable. The four-argument
		/// override is then called.
		/// </summary>
		static void n_OnReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Briritro.Opensdk.Utils.ClogListener __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL? p0 = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The Throwable is wrapped like the enum value. A subclass receives it as a
			// Java.Lang.Throwable, not as a .NET exception.
			global::Java.Lang.Throwable? p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMessage (p0, p1, p2, p3);
		}
#pragma warning restore 0169

	}

	/// <summary>
	/// Concrete subclass bound to the same Java class. Its overrides call the Java object's own
	/// getLogLevel and onReceiveMessage, so a Java object of this abstract type can be held and
	/// called as a ClogListener.
	/// </summary>
	[global::Android.Runtime.Register ("com/briritro/opensdk/utils/ClogListener", DoNotGenerateAcw=true)]
	internal class ClogListenerInvoker : ClogListener {

		/// <summary>
		/// Wraps an existing Java object. It never creates one, so it needs no constructor guard.
		/// </summary>
		public ClogListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Uses the invoker's own _members table, so every call below resolves with
		/// ClogListenerInvoker as the managed type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:Target generic argument does not satisfy target generic parameter's `DynamicallyAccessedMembersAttribute`. The generic parameter of the source method or type does not have matching annotations.", Justification = "Roslyn unable to propagate the annotations. https://github.com/dotnet/roslyn/issues/100276")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Only ThresholdType is overridden here. ThresholdClass comes from ClogListener, which
		/// reports the same Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy annotation requirements.", Justification = "Roslyn unable to propagate the annotations. https://github.com/dotnet/roslyn/issues/100276")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Keyed by the same Java class name as ClogListener's table, but with the invoker as the
		/// managed type.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/briritro/opensdk/utils/ClogListener", typeof (ClogListenerInvoker));

		/// <summary>
		/// InvokeAbstractObjectMethod calls getLogLevel virtually on the Java object, so the Java
		/// implementation runs. The result is typed nullable because Java may return null.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2090:Value passed to parameter 'instance' of method 'Java.Interop.JniPeerMembers.JniInstanceMethods.InvokeAbstractObjectMethod(string, Java.Interop.IJavaPeerable, Java.Interop.JniArgumentValue*)' can not be statically determined and may not meet 'DynamicallyAccessedMembersAttribute' requirements.", Justification = "XAPeerMembers.ManagedPeerType is set by JCW")]
		public override unsafe global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL? LogLevel {
			[Register ("getLogLevel", "()Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;", "GetGetLogLevelHandler")]
			get {
				JniObjectReference _ret = _members.InstanceMethods.InvokeAbstractObjectMethod ("getLogLevel.()Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL> (_ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2090:Value passed to parameter 'instance' of method 'Java.Interop.JniPeerMembers.JniInstanceMethods.InvokeAbstractVoidMethod(string, Java.Interop.IJavaPeerable, Java.Interop.JniArgumentValue*)' can not be statically determined and may not meet 'DynamicallyAccessedMembersAttribute' requirements.", Justification = "XAPeerMembers.ManagedPeerType is set by JCW")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener']/method[@name='onReceiveMessage' and count(parameter)=3 and parameter[1][@type='com.briritro.opensdk.utils.ClogListener.LOG_LEVEL'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("onReceiveMessage", "(Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;Ljava/lang/String;Ljava/lang/String;)V", "GetOnReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe void OnReceiveMessage (global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL? p0, string? p1, string? p2)
		{
			// Both strings become JNI local references before the try. The finally block deletes
			// them even if the Java method throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The enum value is passed by its existing handle, with no new reference. Null
				// becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Virtual call on the Java object, resolved by name plus JNI signature.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onReceiveMessage.(Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				// Keeps the enum wrapper reachable until the call returns. Without it, the wrapper
				// could be collected and its handle released while Java still uses it.
				GC.KeepAlive (p0);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2090:Value passed to parameter 'instance' of method 'Java.Interop.JniPeerMembers.JniInstanceMethods.InvokeAbstractVoidMethod(string, Java.Interop.IJavaPeerable, Java.Interop.JniArgumentValue*)' can not be statically determined and may not meet 'DynamicallyAccessedMembersAttribute' requirements.", Justification = "XAPeerMembers.ManagedPeerType is set by JCW")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='ClogListener']/method[@name='onReceiveMessage' and count(parameter)=4 and parameter[1][@type='com.briritro.opensdk.utils.ClogListener.LOG_LEVEL'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Throwable']]"
		[Register ("onReceiveMessage", "(Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetOnReceiveMessage_Lcom_briritro_opensdk_utils_ClogListener_LOG_LEVEL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public override unsafe void OnReceiveMessage (global::Com.Briritro.Opensdk.Utils.ClogListener.LOG_LEVEL? p0, string? p1, string? p2, global::Java.Lang.Throwable? p3)
		{
			// Same string handling as the three-argument overload. Both references are deleted in
			// finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The Throwable is passed like the enum value: its existing handle, or zero for
				// null.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onReceiveMessage.(Lcom/briritro/opensdk/utils/ClogListener$LOG_LEVEL;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				// Keeps the Throwable's wrapper alive through the call, as is done for the enum
				// value.
				GC.KeepAlive (p3);
			}
		}

	}
}
