/*
 * Exposes a Java banner ad view and its nested alignment enum to .NET by forwarding each
 * constructor, property and method through JNI to the Java member named by a key string, which is
 * the member name followed by its JNI signature. Each key is resolved through a static per-class
 * _members table. Calls run in two directions. Managed code reaches Java through the invoke
 * helpers on _members, while Java reaches managed overrides through static n_ callbacks, whose
 * delegates are built lazily by the Get…Handler methods named in each Register attribute. Every
 * call needs this object's Java handle, so a constructor must create and adopt the Java object
 * first, and the protected OldH, OldW and ShouldResetContainer properties read and write Java
 * fields directly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/BannerAdView", DoNotGenerateAcw=true)]
	public class BannerAdView : global::Com.Briritro.Opensdk.AdView {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']"
		[Register ("com/briritro/opensdk/BannerAdView$AdAlignment", DoNotGenerateAcw=true)]
		public sealed class AdAlignment : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']/field[@name='BOTTOM_CENTER']"
			[Register ("BOTTOM_CENTER")]
			public static global::Com.Briritro.Opensdk.BannerAdView.AdAlignment BottomCenter {
				get {
					// Each read asks Java for the static field again. The key joins the field name
					// to its JNI type descriptor after the dot, and _members uses it to find the
					// field ID. TransferLocalRef hands the local reference returned by
					// GetObjectValue over to the wrapper, so no DeleteLocalRef is needed here.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView.AdAlignment> (_members.StaticFields.GetObjectValue ("BOTTOM_CENTER.Lcom/briritro/opensdk/BannerAdView$AdAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']/field[@name='BOTTOM_LEFT']"
			[Register ("BOTTOM_LEFT")]
			public static global::Com.Briritro.Opensdk.BannerAdView.AdAlignment BottomLeft {
				get {
					// The descriptor part of the key must match the Java field's declared type
					// exactly. The string is not checked at build time, so a mismatch only shows
					// up when this getter first runs.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView.AdAlignment> (_members.StaticFields.GetObjectValue ("BOTTOM_LEFT.Lcom/briritro/opensdk/BannerAdView$AdAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']/field[@name='BOTTOM_RIGHT']"
			[Register ("BOTTOM_RIGHT")]
			public static global::Com.Briritro.Opensdk.BannerAdView.AdAlignment BottomRight {
				get {
					// No managed copy of the constants is kept, so every access costs a JNI round
					// trip. Code that reads one constant repeatedly in a loop can hold it in a
					// local variable.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView.AdAlignment> (_members.StaticFields.GetObjectValue ("BOTTOM_RIGHT.Lcom/briritro/opensdk/BannerAdView$AdAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']/field[@name='CENTER']"
			[Register ("CENTER")]
			public static global::Com.Briritro.Opensdk.BannerAdView.AdAlignment Center {
				get {
					// Values() returns these constants in Java declaration order, which need not
					// match the alphabetical order in which these properties are listed.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView.AdAlignment> (_members.StaticFields.GetObjectValue ("CENTER.Lcom/briritro/opensdk/BannerAdView$AdAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']/field[@name='CENTER_LEFT']"
			[Register ("CENTER_LEFT")]
			public static global::Com.Briritro.Opensdk.BannerAdView.AdAlignment CenterLeft {
				get {
					// This uses the same lookup as the other constants, and only the Java field
					// name in the key changes. That name must agree with the name in the Register
					// attribute above.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView.AdAlignment> (_members.StaticFields.GetObjectValue ("CENTER_LEFT.Lcom/briritro/opensdk/BannerAdView$AdAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']/field[@name='CENTER_RIGHT']"
			[Register ("CENTER_RIGHT")]
			public static global::Com.Briritro.Opensdk.BannerAdView.AdAlignment CenterRight {
				get {
					// Each constant getter returns an AdAlignment wrapper over the Java enum
					// object. That is the type SetAdAlignment takes and GetAdAlignment returns.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView.AdAlignment> (_members.StaticFields.GetObjectValue ("CENTER_RIGHT.Lcom/briritro/opensdk/BannerAdView$AdAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']/field[@name='TOP_CENTER']"
			[Register ("TOP_CENTER")]
			public static global::Com.Briritro.Opensdk.BannerAdView.AdAlignment TopCenter {
				get {
					// Renaming this C# property does not matter to Java, but the quoted key binds
					// it to the Java field, so that text must stay spelled as Java spells it.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView.AdAlignment> (_members.StaticFields.GetObjectValue ("TOP_CENTER.Lcom/briritro/opensdk/BannerAdView$AdAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']/field[@name='TOP_LEFT']"
			[Register ("TOP_LEFT")]
			public static global::Com.Briritro.Opensdk.BannerAdView.AdAlignment TopLeft {
				get {
					// ValueOf("TOP_LEFT") reaches the same Java constant through the enum's
					// valueOf method instead of a field read.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView.AdAlignment> (_members.StaticFields.GetObjectValue ("TOP_LEFT.Lcom/briritro/opensdk/BannerAdView$AdAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']/field[@name='TOP_RIGHT']"
			[Register ("TOP_RIGHT")]
			public static global::Com.Briritro.Opensdk.BannerAdView.AdAlignment TopRight {
				get {
					// A Java constant without a getter of this shape cannot be reached by name
					// here, but Values() would still include it, because values() lists every
					// constant of the enum.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView.AdAlignment> (_members.StaticFields.GetObjectValue ("TOP_RIGHT.Lcom/briritro/opensdk/BannerAdView$AdAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the Java class handle for the enum, taken from the peer type that _members
			/// resolved. It is internal, so only code in this assembly that needs a jclass for this
			/// enum can use it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives the JNI helpers in the base classes this nested type's own table, so field
				// and method keys resolve against the enum's Java class rather than the
				// Java.Lang.Enum class.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Together with ThresholdType, this marks where the bound Java class ends. The
				// runtime compares an instance's type against it when it chooses between virtual
				// and non-virtual JNI dispatch.
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// AdAlignment is sealed, so every instance's runtime type equals this type, and
				// calls on it never take the non-virtual path meant for managed subclasses.
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java enum object. Because this constructor is internal, outside
			/// code cannot create new constants and can only get them from the getters, ValueOf or
			/// Values. The transfer argument tells the base class whether the wrapper takes over
			/// javaReference or leaves it with the caller.
			/// </summary>
			internal AdAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/briritro/opensdk/BannerAdView$AdAlignment;", "")]
			public static unsafe global::Com.Briritro.Opensdk.BannerAdView.AdAlignment ValueOf (string name)
			{
				// Creates a Java string local reference for the name. It must be deleted by hand,
				// which the finally block does even when valueOf throws.
				var native_name = global::Android.Runtime.JNIEnv.NewString (name);
				// The key is the method name, a dot, then the JNI signature, which reads as one
				// java.lang.String parameter returning an AdAlignment. The $ marks the nested Java
				// class.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/briritro/opensdk/BannerAdView$AdAlignment;";
				try {
					// The argument buffer lives on the stack with one slot per parameter. It only
					// has to last until InvokeObjectMethod returns inside this frame.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// A Java enum's valueOf matches names exactly and throws
					// IllegalArgumentException when none matches. That exception surfaces here as
					// a managed exception after the finally block has deleted the string. For
					// example, "CENTER_LEFT" yields the CenterLeft constant, while "CenterLeft"
					// matches nothing.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// TransferLocalRef makes the wrapper take over the returned local reference,
					// so nothing is left to delete afterwards.
					return global::Java.Lang.Object.GetObject<Com.Briritro.Opensdk.BannerAdView.AdAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView.AdAlignment']/method[@name='values' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
			[Register ("values", "()[Lcom/briritro/opensdk/BannerAdView$AdAlignment;", "")]
			public static unsafe global::Com.Briritro.Opensdk.BannerAdView.AdAlignment[] Values ()
			{
				const string __id = "values.()[Lcom/briritro/opensdk/BannerAdView$AdAlignment;";
				try {
					// values takes no arguments, so null is passed in place of an argument buffer.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray builds a managed array with one wrapper per element of the returned
					// Java array. TransferLocalRef lets it take over the array's local reference,
					// and the cast matches the element type passed as the last argument.
					return (global::Com.Briritro.Opensdk.BannerAdView.AdAlignment[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Briritro.Opensdk.BannerAdView.AdAlignment));
				} finally {
				}
			}
			/// <summary>
			/// There is one table per Java class, shared by every instance. It caches the field and
			/// method IDs it looks up by their key strings, so each key is resolved once and
			/// reused. The class name uses $ because Java names a nested class as Outer$Inner.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/BannerAdView$AdAlignment", typeof (AdAlignment));
		}

		/// <summary>
		/// The new modifier hides the base class's class_ref, so code in this assembly that asks
		/// BannerAdView for class_ref gets this Java class's handle instead.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns BannerAdView's table, so JNI helpers in the base classes resolve keys
			// against this Java class and not against a base class's.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				// This is the Java class handle the runtime compares against when it decides
				// whether a call on this object may dispatch virtually. The dispatch note at
				// AdHeight's getter shows the effect.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				// This is the managed counterpart of ThresholdClass. For an instance of a managed
				// subclass, GetType() differs from this type, which switches the invoke helpers to
				// non-virtual calls.
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// The runtime uses this constructor when a Java BannerAdView has to be represented in
		/// managed code and no managed wrapper exists yet. It adopts the handle as given and
		/// creates no Java object. A managed subclass needs a constructor of this shape that chains
		/// here to be wrapped the same way.
		/// </summary>
		protected BannerAdView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/constructor[@name='BannerAdView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe BannerAdView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Constructor keys carry only the JNI signature, because every Java constructor shares
			// one internal name. This one takes a Context and returns void.
			const string __id = "(Landroid/content/Context;)V";

			// The base call passed IntPtr.Zero, so a non-zero handle means a Java object was
			// attached to this instance before this body ran. Creating another would leave two
			// Java objects behind one wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The buffer has one slot for the Context, and JniArgumentValue stores only the
				// raw handle of context, not the wrapper.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context);
				// Passing the runtime type instead of typeof(BannerAdView) lets a managed subclass
				// get an object of its own Java class, so Java calls on that object can reach the
				// subclass's overrides.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Adopts the new object's local reference as this wrapper's handle. This must come
				// before FinishCreateInstance, which makes its call through this.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// When StartCreateInstance only allocated the object, this runs the Java
				// constructor with the same arguments. Without it, the Java side could be left
				// unconstructed.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the Context wrapper reachable until the JNI calls have returned, since
				// only its raw handle was put in the buffer.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/constructor[@name='BannerAdView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe BannerAdView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The signature reads as Context then AttributeSet, returning void. The (Context,
			// AttributeSet) pair is the constructor shape Android uses when it inflates a view
			// from a layout file.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

			// This is the same early exit as in the single-argument constructor: an attached
			// handle means the Java object already exists.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The two slots follow the Java parameter order, and swapping them would no longer
				// match the signature in __id.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (attrs);
				// Same two-step creation as above: allocate or construct through the runtime type,
				// adopt the handle, then finish.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Both reference arguments stay reachable until Java has returned from the
				// constructor.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/constructor[@name='BannerAdView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe BannerAdView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (attrs);
				// defStyle is copied into the buffer by value, so unlike context and attrs it
				// needs no KeepAlive below.
				__args [2] = new JniArgumentValue (defStyle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/constructor[@name='BannerAdView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		[Register (".ctor", "(Landroid/content/Context;I)V", "")]
		public unsafe BannerAdView (global::Android.Content.Context context, int refresh_interval) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The signature reads as a Context followed by an int. refresh_interval goes into the
			// second buffer slot by value.
			const string __id = "(Landroid/content/Context;I)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (refresh_interval);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only context is a reference here, so it is the only argument kept alive.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Holds the cached delegate for the Java-to-managed direction of getAdHeight. It stays
		/// null until the runtime first asks for it.
		/// </summary>
		static Delegate? cb_getAdHeight;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on AdHeight's getter names this method. The runtime calls it to
		/// get the delegate it binds to the Java method, so a Java call to getAdHeight on a managed
		/// subclass lands in n_GetAdHeight.
		/// </summary>
		static Delegate GetGetAdHeightHandler ()
		{
			// The delegate is created lazily without a lock. Concurrent first calls may each build
			// one, and either works, because both wrap the same static method.
			if (cb_getAdHeight is null)
				cb_getAdHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAdHeight);
			return cb_getAdHeight;
		}

		/// <summary>
		/// This is the entry point Java invokes. native__this belongs to the JNI call frame, hence
		/// DoNotTransfer. Reading AdHeight goes to the most derived managed override, and that int
		/// is returned to Java.
		/// </summary>
		static int n_GetAdHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// This property is read-only here, and each read asks Java again with no managed caching.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe int AdHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getAdHeight' and count(parameter)=0]"
			[Register ("getAdHeight", "()I", "GetGetAdHeightHandler")]
			get {
				// The key decodes as no parameters, returning int (I).
				const string __id = "getAdHeight.()I";
				try {
					// The InvokeVirtual helpers dispatch virtually only when this object's type is
					// BannerAdView itself. For a managed subclass they call BannerAdView's Java
					// getAdHeight non-virtually, so an override that reads base.AdHeight reaches
					// Java instead of looping back into itself through n_GetAdHeight.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the cached delegate for getAdSizes callbacks from Java, filled on first request.
		/// </summary>
		static Delegate? cb_getAdSizes;
#pragma warning disable 0169
		static Delegate GetGetAdSizesHandler ()
		{
			if (cb_getAdSizes is null)
				cb_getAdSizes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdSizes);
			return cb_getAdSizes;
		}

		static IntPtr n_GetAdSizes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed list returned by the property into a Java list local reference,
			// which Java receives as the native method's return value.
			return global::Android.Runtime.JavaList<global::Com.Briritro.Opensdk.AdSize>.ToLocalJniHandle (__this.AdSizes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the cached delegate for setAdSizes callbacks, filled on first request like the
		/// others.
		/// </summary>
		static Delegate? cb_setAdSizes_Ljava_util_ArrayList_;
#pragma warning disable 0169
		static Delegate GetSetAdSizes_Ljava_util_ArrayList_Handler ()
		{
			if (cb_setAdSizes_Ljava_util_ArrayList_ is null)
				cb_setAdSizes_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAdSizes_Ljava_util_ArrayList_);
			return cb_setAdSizes_Ljava_util_ArrayList_;
		}

		static void n_SetAdSizes_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adSizes)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The list reference belongs to the calling Java frame, so it is wrapped with
			// DoNotTransfer and never released here.
			global::System.Collections.Generic.IList<global::Com.Briritro.Opensdk.AdSize>? adSizes = global::Android.Runtime.JavaList<global::Com.Briritro.Opensdk.AdSize>.FromJniHandle (native_adSizes, JniHandleOwnership.DoNotTransfer)!;
			// The assignment goes through the virtual setter, so a managed override sees the list
			// Java passed.
			__this.AdSizes = adSizes;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java signature uses java.util.ArrayList, which is surfaced here as
		/// IList&lt;AdSize&gt;. It is nullable because a Java call may hand back null.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Briritro.Opensdk.AdSize>? AdSizes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getAdSizes' and count(parameter)=0]"
			[Register ("getAdSizes", "()Ljava/util/ArrayList;", "GetGetAdSizesHandler")]
			get {
				// The key reads as no parameters, returning java.util.ArrayList.
				const string __id = "getAdSizes.()Ljava/util/ArrayList;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// FromJniHandle wraps the returned Java list and takes over its local
					// reference through TransferLocalRef.
					return global::Android.Runtime.JavaList<global::Com.Briritro.Opensdk.AdSize>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setAdSizes' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList&lt;com.briritro.opensdk.AdSize&gt;']]"
			[Register ("setAdSizes", "(Ljava/util/ArrayList;)V", "GetSetAdSizes_Ljava_util_ArrayList_Handler")]
			set {
				const string __id = "setAdSizes.(Ljava/util/ArrayList;)V";
				// Builds a Java list local reference from value before the call. The finally block
				// deletes that reference and keeps value alive until Java has returned.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Briritro.Opensdk.AdSize>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// The setter dispatches like the getter: non-virtual for managed subclasses,
					// so base.AdSizes = x from an override reaches Java's setAdSizes.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getAdWidth;
#pragma warning disable 0169
		static Delegate GetGetAdWidthHandler ()
		{
			if (cb_getAdWidth is null)
				cb_getAdWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAdWidth);
			return cb_getAdWidth;
		}

		/// <summary>
		/// AdWidth follows AdHeight's getter-only pattern, and this callback returns the override's
		/// int to Java.
		/// </summary>
		static int n_GetAdWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AdWidth;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe int AdWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getAdWidth' and count(parameter)=0]"
			[Register ("getAdWidth", "()I", "GetGetAdWidthHandler")]
			get {
				const string __id = "getAdWidth.()I";
				try {
					// As with AdHeight, an override that reads base.AdWidth reaches Java's
					// getAdWidth instead of re-entering itself.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the cached delegate for getAllowNativeDemand callbacks, created on first request.
		/// </summary>
		static Delegate? cb_getAllowNativeDemand;
#pragma warning disable 0169
		static Delegate GetGetAllowNativeDemandHandler ()
		{
			if (cb_getAllowNativeDemand is null)
				cb_getAllowNativeDemand = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAllowNativeDemand);
			return cb_getAllowNativeDemand;
		}

		static bool n_GetAllowNativeDemand (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed property's value to Java as its boolean result, so a subclass
			// override decides what Java sees.
			return __this.AllowNativeDemand;
		}
#pragma warning restore 0169

		static Delegate? cb_setAllowNativeDemand_Z;
#pragma warning disable 0169
		static Delegate GetSetAllowNativeDemand_ZHandler ()
		{
			if (cb_setAllowNativeDemand_Z is null)
				cb_setAllowNativeDemand_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAllowNativeDemand_Z);
			return cb_setAllowNativeDemand_Z;
		}

		static void n_SetAllowNativeDemand_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java's boolean argument arrives as enabled and goes through the virtual setter, so
			// an override can intercept calls made from the Java side.
			__this.AllowNativeDemand = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter are registered separately, each with its own handler, so a
		/// subclass may override just one accessor.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe bool AllowNativeDemand {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getAllowNativeDemand' and count(parameter)=0]"
			[Register ("getAllowNativeDemand", "()Z", "GetGetAllowNativeDemandHandler")]
			get {
				// The key decodes as no parameters, returning boolean (Z).
				const string __id = "getAllowNativeDemand.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setAllowNativeDemand' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAllowNativeDemand", "(Z)V", "GetSetAllowNativeDemand_ZHandler")]
			set {
				// The key decodes as one boolean parameter, returning void (V).
				const string __id = "setAllowNativeDemand.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is copied into the buffer by value, so there is no reference to
					// release or keep alive afterwards.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getAllowVideoDemand;
#pragma warning disable 0169
		static Delegate GetGetAllowVideoDemandHandler ()
		{
			if (cb_getAllowVideoDemand is null)
				cb_getAllowVideoDemand = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAllowVideoDemand);
			return cb_getAllowVideoDemand;
		}

		static bool n_GetAllowVideoDemand (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AllowVideoDemand;
		}
#pragma warning restore 0169

		static Delegate? cb_setAllowVideoDemand_Z;
#pragma warning disable 0169
		static Delegate GetSetAllowVideoDemand_ZHandler ()
		{
			if (cb_setAllowVideoDemand_Z is null)
				cb_setAllowVideoDemand_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAllowVideoDemand_Z);
			return cb_setAllowVideoDemand_Z;
		}

		static void n_SetAllowVideoDemand_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routing matches AllowNativeDemand: the value Java passes goes through the virtual
			// setter.
			__this.AllowVideoDemand = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Mirrors AllowNativeDemand, with the getter and setter calling getAllowVideoDemand and
		/// setAllowVideoDemand on the Java object.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe bool AllowVideoDemand {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getAllowVideoDemand' and count(parameter)=0]"
			[Register ("getAllowVideoDemand", "()Z", "GetGetAllowVideoDemandHandler")]
			get {
				const string __id = "getAllowVideoDemand.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setAllowVideoDemand' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAllowVideoDemand", "(Z)V", "GetSetAllowVideoDemand_ZHandler")]
			set {
				const string __id = "setAllowVideoDemand.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getAutoRefreshInterval;
#pragma warning disable 0169
		static Delegate GetGetAutoRefreshIntervalHandler ()
		{
			if (cb_getAutoRefreshInterval is null)
				cb_getAutoRefreshInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAutoRefreshInterval);
			return cb_getAutoRefreshInterval;
		}

		static int n_GetAutoRefreshInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AutoRefreshInterval;
		}
#pragma warning restore 0169

		static Delegate? cb_setAutoRefreshInterval_I;
#pragma warning disable 0169
		static Delegate GetSetAutoRefreshInterval_IHandler ()
		{
			if (cb_setAutoRefreshInterval_I is null)
				cb_setAutoRefreshInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAutoRefreshInterval_I);
			return cb_setAutoRefreshInterval_I;
		}

		static void n_SetAutoRefreshInterval_I (IntPtr jnienv, IntPtr native__this, int period)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// period from Java is passed unchanged to the setter, and no range check happens
			// anywhere in this code.
			__this.AutoRefreshInterval = period;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe int AutoRefreshInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getAutoRefreshInterval' and count(parameter)=0]"
			[Register ("getAutoRefreshInterval", "()I", "GetGetAutoRefreshIntervalHandler")]
			get {
				// The key decodes as no parameters, returning int.
				const string __id = "getAutoRefreshInterval.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setAutoRefreshInterval' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAutoRefreshInterval", "(I)V", "GetSetAutoRefreshInterval_IHandler")]
			set {
				const string __id = "setAutoRefreshInterval.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value is passed as given, including zero or negative numbers, and any
					// limits are left to the Java method.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getExpandsToFitScreenWidth;
#pragma warning disable 0169
		static Delegate GetGetExpandsToFitScreenWidthHandler ()
		{
			if (cb_getExpandsToFitScreenWidth is null)
				cb_getExpandsToFitScreenWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetExpandsToFitScreenWidth);
			return cb_getExpandsToFitScreenWidth;
		}

		static bool n_GetExpandsToFitScreenWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ExpandsToFitScreenWidth;
		}
#pragma warning restore 0169

		static Delegate? cb_setExpandsToFitScreenWidth_Z;
#pragma warning disable 0169
		static Delegate GetSetExpandsToFitScreenWidth_ZHandler ()
		{
			if (cb_setExpandsToFitScreenWidth_Z is null)
				cb_setExpandsToFitScreenWidth_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetExpandsToFitScreenWidth_Z);
			return cb_setExpandsToFitScreenWidth_Z;
		}

		static void n_SetExpandsToFitScreenWidth_Z (IntPtr jnienv, IntPtr native__this, bool expandsToFitScreenWidth)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's boolean to the virtual setter, so a managed override receives calls
			// made from the Java side too.
			__this.ExpandsToFitScreenWidth = expandsToFitScreenWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean pair backed by getExpandsToFitScreenWidth and setExpandsToFitScreenWidth, with
		/// each access a separate JNI call.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe bool ExpandsToFitScreenWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getExpandsToFitScreenWidth' and count(parameter)=0]"
			[Register ("getExpandsToFitScreenWidth", "()Z", "GetGetExpandsToFitScreenWidthHandler")]
			get {
				const string __id = "getExpandsToFitScreenWidth.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setExpandsToFitScreenWidth' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setExpandsToFitScreenWidth", "(Z)V", "GetSetExpandsToFitScreenWidth_ZHandler")]
			set {
				const string __id = "setExpandsToFitScreenWidth.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getMaxHeight;
#pragma warning disable 0169
		static Delegate GetGetMaxHeightHandler ()
		{
			if (cb_getMaxHeight is null)
				cb_getMaxHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxHeight);
			return cb_getMaxHeight;
		}

		static int n_GetMaxHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed MaxHeight value, or an override's value, to Java as an int.
			return __this.MaxHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// This property is read-only here, and each read is a fresh JNI call to getMaxHeight.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe int MaxHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getMaxHeight' and count(parameter)=0]"
			[Register ("getMaxHeight", "()I", "GetGetMaxHeightHandler")]
			get {
				const string __id = "getMaxHeight.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getMaxWidth;
#pragma warning disable 0169
		static Delegate GetGetMaxWidthHandler ()
		{
			if (cb_getMaxWidth is null)
				cb_getMaxWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxWidth);
			return cb_getMaxWidth;
		}

		static int n_GetMaxWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like MaxHeight, this is read-only here and asks Java on every read.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe int MaxWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getMaxWidth' and count(parameter)=0]"
			[Register ("getMaxWidth", "()I", "GetGetMaxWidthHandler")]
			get {
				const string __id = "getMaxWidth.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getMediaType;
#pragma warning disable 0169
		static Delegate GetGetMediaTypeHandler ()
		{
			if (cb_getMediaType is null)
				cb_getMediaType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaType);
			return cb_getMediaType;
		}

		static IntPtr n_GetMediaType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.ToLocalJniHandle gives Java a new local reference to the object behind the
			// managed MediaType value as the native method's return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MediaType);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public override unsafe global::Com.Briritro.Opensdk.MediaType? MediaType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='getMediaType' and count(parameter)=0]"
			[Register ("getMediaType", "()Lcom/briritro/opensdk/MediaType;", "GetGetMediaTypeHandler")]
			get {
				const string __id = "getMediaType.()Lcom/briritro/opensdk/MediaType;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// A null Java result comes back as null, hence the nullable return type.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.MediaType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getResizeAdToFitContainer;
#pragma warning disable 0169
		static Delegate GetGetResizeAdToFitContainerHandler ()
		{
			if (cb_getResizeAdToFitContainer is null)
				cb_getResizeAdToFitContainer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetResizeAdToFitContainer);
			return cb_getResizeAdToFitContainer;
		}

		static bool n_GetResizeAdToFitContainer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ResizeAdToFitContainer;
		}
#pragma warning restore 0169

		static Delegate? cb_setResizeAdToFitContainer_Z;
#pragma warning disable 0169
		static Delegate GetSetResizeAdToFitContainer_ZHandler ()
		{
			if (cb_setResizeAdToFitContainer_Z is null)
				cb_setResizeAdToFitContainer_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetResizeAdToFitContainer_Z);
			return cb_setResizeAdToFitContainer_Z;
		}

		static void n_SetResizeAdToFitContainer_Z (IntPtr jnienv, IntPtr native__this, bool resizeAdToFitContainer)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's argument to the virtual setter, so a managed override receives it.
			__this.ResizeAdToFitContainer = resizeAdToFitContainer;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean pair for getResizeAdToFitContainer and setResizeAdToFitContainer, with the value
		/// read from Java each time.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe bool ResizeAdToFitContainer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getResizeAdToFitContainer' and count(parameter)=0]"
			[Register ("getResizeAdToFitContainer", "()Z", "GetGetResizeAdToFitContainerHandler")]
			get {
				const string __id = "getResizeAdToFitContainer.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setResizeAdToFitContainer' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setResizeAdToFitContainer", "(Z)V", "GetSetResizeAdToFitContainer_ZHandler")]
			set {
				// The key decodes as one boolean parameter, returning void.
				const string __id = "setResizeAdToFitContainer.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getShouldReloadOnResume;
#pragma warning disable 0169
		static Delegate GetGetShouldReloadOnResumeHandler ()
		{
			if (cb_getShouldReloadOnResume is null)
				cb_getShouldReloadOnResume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetShouldReloadOnResume);
			return cb_getShouldReloadOnResume;
		}

		static bool n_GetShouldReloadOnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShouldReloadOnResume;
		}
#pragma warning restore 0169

		static Delegate? cb_setShouldReloadOnResume_Z;
#pragma warning disable 0169
		static Delegate GetSetShouldReloadOnResume_ZHandler ()
		{
			if (cb_setShouldReloadOnResume_Z is null)
				cb_setShouldReloadOnResume_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShouldReloadOnResume_Z);
			return cb_setShouldReloadOnResume_Z;
		}

		static void n_SetShouldReloadOnResume_Z (IntPtr jnienv, IntPtr native__this, bool shouldReloadOnResume)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's boolean to the virtual setter of ShouldReloadOnResume.
			__this.ShouldReloadOnResume = shouldReloadOnResume;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean pair for getShouldReloadOnResume and setShouldReloadOnResume. Nothing is stored
		/// on the managed side.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe bool ShouldReloadOnResume {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getShouldReloadOnResume' and count(parameter)=0]"
			[Register ("getShouldReloadOnResume", "()Z", "GetGetShouldReloadOnResumeHandler")]
			get {
				const string __id = "getShouldReloadOnResume.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setShouldReloadOnResume' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShouldReloadOnResume", "(Z)V", "GetSetShouldReloadOnResume_ZHandler")]
			set {
				const string __id = "setShouldReloadOnResume.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getTransitionDirection;
#pragma warning disable 0169
		static Delegate GetGetTransitionDirectionHandler ()
		{
			if (cb_getTransitionDirection is null)
				cb_getTransitionDirection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTransitionDirection);
			return cb_getTransitionDirection;
		}

		static IntPtr n_GetTransitionDirection (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the object behind the managed
			// TransitionDirection value, or the result of converting null when the property is
			// null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TransitionDirection);
		}
#pragma warning restore 0169

		static Delegate? cb_setTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_;
#pragma warning disable 0169
		static Delegate GetSetTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_Handler ()
		{
			if (cb_setTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_ is null)
				cb_setTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_);
			return cb_setTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_;
		}

		static void n_SetTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_direction)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java argument may be null. It is passed on as it is through the ! operator, and
			// the setter turns null back into IntPtr.Zero.
			global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection? direction = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection> (native_direction, JniHandleOwnership.DoNotTransfer);
			__this.TransitionDirection = direction!;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection? TransitionDirection {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getTransitionDirection' and count(parameter)=0]"
			[Register ("getTransitionDirection", "()Lcom/briritro/opensdk/transitionanimation/TransitionDirection;", "GetGetTransitionDirectionHandler")]
			get {
				// The key reads as no parameters, returning the TransitionDirection class from the
				// transitionanimation package.
				const string __id = "getTransitionDirection.()Lcom/briritro/opensdk/transitionanimation/TransitionDirection;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setTransitionDirection' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.transitionanimation.TransitionDirection']]"
			[Register ("setTransitionDirection", "(Lcom/briritro/opensdk/transitionanimation/TransitionDirection;)V", "GetSetTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_Handler")]
			set {
				const string __id = "setTransitionDirection.(Lcom/briritro/opensdk/transitionanimation/TransitionDirection;)V";
				// Uses the wrapper's existing handle instead of creating a new local reference, so
				// finally deletes nothing and only keeps value alive. null maps to IntPtr.Zero,
				// which Java receives as null.
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getTransitionDuration;
#pragma warning disable 0169
		static Delegate GetGetTransitionDurationHandler ()
		{
			if (cb_getTransitionDuration is null)
				cb_getTransitionDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTransitionDuration);
			return cb_getTransitionDuration;
		}

		static long n_GetTransitionDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's long to Java as a Java long (J).
			return __this.TransitionDuration;
		}
#pragma warning restore 0169

		static Delegate? cb_setTransitionDuration_J;
#pragma warning disable 0169
		static Delegate GetSetTransitionDuration_JHandler ()
		{
			if (cb_setTransitionDuration_J is null)
				cb_setTransitionDuration_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTransitionDuration_J);
			return cb_setTransitionDuration_J;
		}

		static void n_SetTransitionDuration_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TransitionDuration = duration;
		}
#pragma warning restore 0169

		/// <summary>
		/// The value is 64 bits wide on both sides, so it is not narrowed in either direction.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe long TransitionDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getTransitionDuration' and count(parameter)=0]"
			[Register ("getTransitionDuration", "()J", "GetGetTransitionDurationHandler")]
			get {
				const string __id = "getTransitionDuration.()J";
				try {
					// Int64 variant of the invoke helpers, matching the J return type in the key.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setTransitionDuration' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setTransitionDuration", "(J)V", "GetSetTransitionDuration_JHandler")]
			set {
				const string __id = "setTransitionDuration.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getTransitionType;
#pragma warning disable 0169
		static Delegate GetGetTransitionTypeHandler ()
		{
			if (cb_getTransitionType is null)
				cb_getTransitionType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTransitionType);
			return cb_getTransitionType;
		}

		static IntPtr n_GetTransitionType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as TransitionDirection: Java receives a new local reference to the
			// managed property's object.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TransitionType);
		}
#pragma warning restore 0169

		static Delegate? cb_setTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_;
#pragma warning disable 0169
		static Delegate GetSetTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_Handler ()
		{
			if (cb_setTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_ is null)
				cb_setTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_);
			return cb_setTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_;
		}

		static void n_SetTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transitionType)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Briritro.Opensdk.Transitionanimation.TransitionType? transitionType = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.TransitionType> (native_transitionType, JniHandleOwnership.DoNotTransfer);
			// A null from Java is passed through with !, and the setter then sends IntPtr.Zero
			// back to Java.
			__this.TransitionType = transitionType!;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		public virtual unsafe global::Com.Briritro.Opensdk.Transitionanimation.TransitionType? TransitionType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getTransitionType' and count(parameter)=0]"
			[Register ("getTransitionType", "()Lcom/briritro/opensdk/transitionanimation/TransitionType;", "GetGetTransitionTypeHandler")]
			get {
				const string __id = "getTransitionType.()Lcom/briritro/opensdk/transitionanimation/TransitionType;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.TransitionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setTransitionType' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.transitionanimation.TransitionType']]"
			[Register ("setTransitionType", "(Lcom/briritro/opensdk/transitionanimation/TransitionType;)V", "GetSetTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_Handler")]
			set {
				const string __id = "setTransitionType.(Lcom/briritro/opensdk/transitionanimation/TransitionType;)V";
				// Uses the wrapper's own handle directly, with null sent as IntPtr.Zero, and keeps
				// value alive in finally until the call returns.
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_activityOnDestroy;
#pragma warning disable 0169
		static Delegate GetActivityOnDestroyHandler ()
		{
			if (cb_activityOnDestroy is null)
				cb_activityOnDestroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ActivityOnDestroy);
			return cb_activityOnDestroy;
		}

		static void n_ActivityOnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Lets Java's activityOnDestroy call reach a managed override of ActivityOnDestroy.
			__this.ActivityOnDestroy ();
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='activityOnDestroy' and count(parameter)=0]"
		[Register ("activityOnDestroy", "()V", "GetActivityOnDestroyHandler")]
		public override unsafe void ActivityOnDestroy ()
		{
			const string __id = "activityOnDestroy.()V";
			try {
				// This overrides the base method, but the key resolves on BannerAdView's Java
				// class. For a managed subclass, calling base.ActivityOnDestroy goes non-virtually
				// to Java's implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_activityOnPause;
#pragma warning disable 0169
		static Delegate GetActivityOnPauseHandler ()
		{
			if (cb_activityOnPause is null)
				cb_activityOnPause = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ActivityOnPause);
			return cb_activityOnPause;
		}

		static void n_ActivityOnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Lets Java's activityOnPause call reach a managed override of ActivityOnPause.
			__this.ActivityOnPause ();
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='activityOnPause' and count(parameter)=0]"
		[Register ("activityOnPause", "()V", "GetActivityOnPauseHandler")]
		public override unsafe void ActivityOnPause ()
		{
			const string __id = "activityOnPause.()V";
			try {
				// Follows the same dispatch rules as ActivityOnDestroy, with no arguments, so null
				// is passed in place of a buffer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_activityOnResume;
#pragma warning disable 0169
		static Delegate GetActivityOnResumeHandler ()
		{
			if (cb_activityOnResume is null)
				cb_activityOnResume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ActivityOnResume);
			return cb_activityOnResume;
		}

		static void n_ActivityOnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Lets Java's activityOnResume call reach a managed override of ActivityOnResume.
			__this.ActivityOnResume ();
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='activityOnResume' and count(parameter)=0]"
		[Register ("activityOnResume", "()V", "GetActivityOnResumeHandler")]
		public override unsafe void ActivityOnResume ()
		{
			const string __id = "activityOnResume.()V";
			try {
				// Dispatches like the other two activity methods, and the void return leaves
				// nothing to convert.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_getAdAlignment;
#pragma warning disable 0169
		static Delegate GetGetAdAlignmentHandler ()
		{
			if (cb_getAdAlignment is null)
				cb_getAdAlignment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdAlignment);
			return cb_getAdAlignment;
		}

		static IntPtr n_GetAdAlignment (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's alignment to Java as a new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetAdAlignment ());
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='getAdAlignment' and count(parameter)=0]"
		[Register ("getAdAlignment", "()Lcom/briritro/opensdk/BannerAdView$AdAlignment;", "GetGetAdAlignmentHandler")]
		public virtual unsafe global::Com.Briritro.Opensdk.BannerAdView.AdAlignment? GetAdAlignment ()
		{
			// The key reads as no parameters, returning the nested AdAlignment type, written with
			// $ as in its class name.
			const string __id = "getAdAlignment.()Lcom/briritro/opensdk/BannerAdView$AdAlignment;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns null when Java returns null, otherwise one of the AdAlignment constants
				// wrapped for managed use.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView.AdAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_loadAd_Ljava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetLoadAd_Ljava_lang_String_IIHandler ()
		{
			if (cb_loadAd_Ljava_lang_String_II is null)
				cb_loadAd_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_Z) n_LoadAd_Ljava_lang_String_II);
			return cb_loadAd_Ljava_lang_String_II;
		}

		static bool n_LoadAd_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_placementID, int width, int height)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java string into a managed string without releasing the caller's
			// reference, since DoNotTransfer leaves it with the Java frame.
			string? placementID = global::Android.Runtime.JNIEnv.GetString (native_placementID, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual LoadAd, so a managed override decides the boolean Java gets back.
			bool __ret = __this.LoadAd (placementID, width, height);
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='loadAd' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("loadAd", "(Ljava/lang/String;II)Z", "GetLoadAd_Ljava_lang_String_IIHandler")]
		public virtual unsafe bool LoadAd (string? placementID, int width, int height)
		{
			// The key decodes as (String, int, int) returning boolean. For example, LoadAd(id,
			// 320, 50) puts the string's handle, 320 and 50 into slots 0, 1 and 2.
			const string __id = "loadAd.(Ljava/lang/String;II)Z";
			// Java string local reference for the placement ID, released in finally whether or not
			// Java throws.
			IntPtr native_placementID = global::Android.Runtime.JNIEnv.NewString (placementID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_placementID);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				// The Java boolean result is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_placementID);
			}
		}

		static Delegate? cb_loadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_;
#pragma warning disable 0169
		static Delegate GetLoadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_Handler ()
		{
			if (cb_loadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_ is null)
				cb_loadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LoadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_);
			return cb_loadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_;
		}

		static void n_LoadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_attrs)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// Both objects are wrapped with DoNotTransfer because their references belong to the
			// Java caller.
			global::Android.Util.IAttributeSet? attrs = global::Java.Lang.Object.GetObject<global::Android.Util.IAttributeSet> (native_attrs, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadVariablesFromXML (context, attrs);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView']/method[@name='loadVariablesFromXML' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register ("loadVariablesFromXML", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "GetLoadVariablesFromXML_Landroid_content_Context_Landroid_util_AttributeSet_Handler")]
		protected override unsafe void LoadVariablesFromXML (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs)
		{
			// The key reads as a Context and an AttributeSet, returning void. Java can still reach
			// a managed override of this protected method through its handler.
			const string __id = "loadVariablesFromXML.(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (attrs);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both reference arguments stay reachable until Java has returned.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='onLayout' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		[Register ("onLayout", "(ZIIII)V", "")]
		protected sealed override unsafe void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
			// The Register attribute names no handler, so no Java-to-managed route exists for
			// onLayout. Because the method is sealed, subclasses cannot override it here either.
			const string __id = "onLayout.(ZIIII)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (changed);
				__args [1] = new JniArgumentValue (left);
				__args [2] = new JniArgumentValue (top);
				__args [3] = new JniArgumentValue (right);
				__args [4] = new JniArgumentValue (bottom);
				// This call is non-virtual, so it always runs BannerAdView's Java onLayout
				// whatever the runtime type. The arguments go in Java parameter order: changed,
				// left, top, right, bottom.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_resetContainer;
#pragma warning disable 0169
		static Delegate GetResetContainerHandler ()
		{
			if (cb_resetContainer is null)
				cb_resetContainer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetContainer);
			return cb_resetContainer;
		}

		static void n_ResetContainer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Lets Java's resetContainer call reach a managed override of ResetContainer.
			__this.ResetContainer ();
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='resetContainer' and count(parameter)=0]"
		[Register ("resetContainer", "()V", "GetResetContainerHandler")]
		protected virtual unsafe void ResetContainer ()
		{
			const string __id = "resetContainer.()V";
			try {
				// Protected and virtual, so subclasses may override it. A base call from an
				// override goes non-virtually to Java's resetContainer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_setAdAlignment_Lcom_briritro_opensdk_BannerAdView_AdAlignment_;
#pragma warning disable 0169
		static Delegate GetSetAdAlignment_Lcom_briritro_opensdk_BannerAdView_AdAlignment_Handler ()
		{
			if (cb_setAdAlignment_Lcom_briritro_opensdk_BannerAdView_AdAlignment_ is null)
				cb_setAdAlignment_Lcom_briritro_opensdk_BannerAdView_AdAlignment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAdAlignment_Lcom_briritro_opensdk_BannerAdView_AdAlignment_);
			return cb_setAdAlignment_Lcom_briritro_opensdk_BannerAdView_AdAlignment_;
		}

		static void n_SetAdAlignment_Lcom_briritro_opensdk_BannerAdView_AdAlignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layout)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// layout may be null when it comes from Java, and it is passed through with !.
			global::Com.Briritro.Opensdk.BannerAdView.AdAlignment? layout = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView.AdAlignment> (native_layout, JniHandleOwnership.DoNotTransfer);
			__this.SetAdAlignment (layout!);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setAdAlignment' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.BannerAdView.AdAlignment']]"
		[Register ("setAdAlignment", "(Lcom/briritro/opensdk/BannerAdView$AdAlignment;)V", "GetSetAdAlignment_Lcom_briritro_opensdk_BannerAdView_AdAlignment_Handler")]
		public virtual unsafe void SetAdAlignment (global::Com.Briritro.Opensdk.BannerAdView.AdAlignment layout)
		{
			const string __id = "setAdAlignment.(Lcom/briritro/opensdk/BannerAdView$AdAlignment;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The wrapper itself goes into the buffer, which stores its handle. layout is kept
				// alive in finally until Java returns.
				__args [0] = new JniArgumentValue (layout);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (layout);
			}
		}

		static Delegate? cb_setAdSize_II;
#pragma warning disable 0169
		static Delegate GetSetAdSize_IIHandler ()
		{
			if (cb_setAdSize_II is null)
				cb_setAdSize_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetAdSize_II);
			return cb_setAdSize_II;
		}

		static void n_SetAdSize_II (IntPtr jnienv, IntPtr native__this, int w, int h)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// w and h arrive as Java ints and are forwarded unchanged to the virtual SetAdSize.
			__this.SetAdSize (w, h);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setAdSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setAdSize", "(II)V", "GetSetAdSize_IIHandler")]
		public virtual unsafe void SetAdSize (int w, int h)
		{
			// The key decodes as two ints returning void, with w in slot 0 and h in slot 1.
			const string __id = "setAdSize.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (w);
				__args [1] = new JniArgumentValue (h);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_setMaxSize_II;
#pragma warning disable 0169
		static Delegate GetSetMaxSize_IIHandler ()
		{
			if (cb_setMaxSize_II is null)
				cb_setMaxSize_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetMaxSize_II);
			return cb_setMaxSize_II;
		}

		static void n_SetMaxSize_II (IntPtr jnienv, IntPtr native__this, int maxW, int maxH)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// maxW and maxH from Java are forwarded unchanged to the virtual SetMaxSize.
			__this.SetMaxSize (maxW, maxH);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setMaxSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setMaxSize", "(II)V", "GetSetMaxSize_IIHandler")]
		public virtual unsafe void SetMaxSize (int maxW, int maxH)
		{
			// The key decodes as two ints returning void. The order is maxW then maxH, matching
			// the slots below.
			const string __id = "setMaxSize.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (maxW);
				__args [1] = new JniArgumentValue (maxH);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_setup_Landroid_content_Context_Landroid_util_AttributeSet_;
#pragma warning disable 0169
		static Delegate GetSetup_Landroid_content_Context_Landroid_util_AttributeSet_Handler ()
		{
			if (cb_setup_Landroid_content_Context_Landroid_util_AttributeSet_ is null)
				cb_setup_Landroid_content_Context_Landroid_util_AttributeSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Setup_Landroid_content_Context_Landroid_util_AttributeSet_);
			return cb_setup_Landroid_content_Context_Landroid_util_AttributeSet_;
		}

		static void n_Setup_Landroid_content_Context_Landroid_util_AttributeSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_attrs)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Util.IAttributeSet? attrs = global::Java.Lang.Object.GetObject<global::Android.Util.IAttributeSet> (native_attrs, JniHandleOwnership.DoNotTransfer)!;
			// Passes Java's context and attrs, wrapped without taking ownership, to the virtual
			// Setup.
			__this.Setup (context, attrs);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='setup' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register ("setup", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "GetSetup_Landroid_content_Context_Landroid_util_AttributeSet_Handler")]
		protected virtual unsafe void Setup (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs)
		{
			// The key reads as a Context and an AttributeSet, returning void. Both wrappers are
			// kept alive in finally.
			const string __id = "setup.(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (attrs);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		static Delegate? cb_unhide;
#pragma warning disable 0169
		static Delegate GetUnhideHandler ()
		{
			if (cb_unhide is null)
				cb_unhide = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Unhide);
			return cb_unhide;
		}

		static void n_Unhide (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.BannerAdView __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.BannerAdView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Lets Java's unhide call reach a managed override of Unhide.
			__this.Unhide ();
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/method[@name='unhide' and count(parameter)=0]"
		[Register ("unhide", "()V", "GetUnhideHandler")]
		protected virtual unsafe void Unhide ()
		{
			const string __id = "unhide.()V";
			try {
				// Protected and virtual with no arguments. A base call from an override reaches
				// Java's unhide non-virtually.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/field[@name='oldH']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		[Register ("oldH")]
		protected int OldH {
			get {
				// Reads the Java instance field oldH directly. The key is the field name plus I,
				// its int descriptor. No managed copy exists, so each read reflects the Java
				// object's current value.
				int __ret = _members.InstanceFields.GetInt32Value ("oldH.I", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("oldH.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/field[@name='oldW']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		[Register ("oldW")]
		protected int OldW {
			get {
				// Reads the Java field oldW through the key "oldW.I", again with no managed copy,
				// so writes made by Java code are seen at once.
				int __ret = _members.InstanceFields.GetInt32Value ("oldW.I", this);
				return __ret;
			}
			set {
				try {
					// Writes straight into the Java field, so Java code reading oldW sees the new
					// value on its next access.
					_members.InstanceFields.SetValue ("oldW.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='BannerAdView']/field[@name='shouldResetContainer']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't affect types generated by MCW.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "AOT doesn't affect types generated by MCW.")]
		[Register ("shouldResetContainer")]
		protected bool ShouldResetContainer {
			get {
				// The Z descriptor marks a Java boolean field, read through GetBooleanValue to
				// match.
				bool __ret = _members.InstanceFields.GetBooleanValue ("shouldResetContainer.Z", this);
				return __ret;
			}
			set {
				try {
					// The bool overload of SetValue matches the Z in the key, and the write lands
					// directly in the Java object's field.
					_members.InstanceFields.SetValue ("shouldResetContainer.Z", this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// BannerAdView's table, shared by every instance and by all the members above. As a static
		/// readonly field, it is initialized before its first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/BannerAdView", typeof (BannerAdView));
	}
}
