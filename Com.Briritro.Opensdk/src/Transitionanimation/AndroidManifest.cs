/*
 * Exposes three Java classes and one Java interface from a transition-animation package to managed
 * code as peer wrappers. Animator is a ViewAnimator subclass with direction, duration and type
 * properties plus SetAnimation; ITransition is the interface, with an invoker for Java objects
 * known only by that interface; Fade and MoveIn implement it. Managed calls go out through each
 * type's static _members table, using "name.signature" keys. Java calls into overridable members
 * come back through the n_* static callbacks, each built lazily by the Get...Handler method named
 * in that member's Register attribute. Constructors create the Java object and attach its handle
 * before any other member can be used.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Transitionanimation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='Animator']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/transitionanimation/Animator", DoNotGenerateAcw=true)]
	public class Animator : global::Android.Widget.ViewAnimator {
		/// <summary>
		/// Cached callback delegate for getTransitionDirection; it stays null until its handler is
		/// first requested, and the same delegate is then reused.
		/// </summary>
		static Delegate cb_getTransitionDirection;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the connector name in the getter's Register attribute
		/// and uses the delegate as the native implementation of getTransitionDirection.
		/// </summary>
		static Delegate GetGetTransitionDirectionHandler ()
		{
			if (cb_getTransitionDirection == null)
				cb_getTransitionDirection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransitionDirection);
			return cb_getTransitionDirection;
		}

		/// <summary>
		/// Entry from Java: maps the borrowed this-handle back to its managed Animator and reads
		/// TransitionDirection, so a managed override of the property runs. The result is handed
		/// back as a new local reference.
		/// </summary>
		static IntPtr n_GetTransitionDirection (IntPtr jnienv, IntPtr native__this)
		{
		// DoNotTransfer, because the reference belongs to the calling Java frame and must not be
		// released by the wrapper.
		global::Com.Briritro.Opensdk.Transitionanimation.Animator __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.Animator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TransitionDirection);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_Handler ()
		{
			if (cb_setTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_ == null)
				cb_setTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_);
			return cb_setTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_;
		}

		/// <summary>
		/// Setter callback: both the instance handle and the argument handle are borrowed from
		/// Java. Each is turned into a managed wrapper without taking ownership before the property
		/// is assigned.
		/// </summary>
		static void n_SetTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_direction)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.Animator __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.Animator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Looks up or creates the managed TransitionDirection peer for the incoming handle; a
			// null Java argument yields null here.
			global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection direction = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection> (native_direction, JniHandleOwnership.DoNotTransfer);
			__this.TransitionDirection = direction;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='Animator']/method[@name='getTransitionDirection' and count(parameter)=0]"
		public virtual unsafe global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection TransitionDirection {
			// Java method name, JNI signature and connector name for the getter; the connector
			// string must match GetGetTransitionDirectionHandler above.
			[Register ("getTransitionDirection", "()Lcom/briritro/opensdk/transitionanimation/TransitionDirection;", "GetGetTransitionDirectionHandler")]
			get {
				// The key is "name.signature"; _members resolves the Java method ID from it and
				// keeps it for later calls.
				const string __id = "getTransitionDirection.()Lcom/briritro/opensdk/transitionanimation/TransitionDirection;";
				try {
					// InvokeVirtual compares the runtime type with ThresholdType to choose virtual
					// or non-virtual Java dispatch, so a managed subclass calling base does not
					// loop back into its own override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over the returned local reference; a
					// null Java result gives a null managed value.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Setter registration; its connector name points to the long-named handler that wraps
			// the set callback.
			[Register ("setTransitionDirection", "(Lcom/briritro/opensdk/transitionanimation/TransitionDirection;)V", "GetSetTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_Handler")]
			set {
				const string __id = "setTransitionDirection.(Lcom/briritro/opensdk/transitionanimation/TransitionDirection;)V";
				try {
					// One argument slot on the stack, living only for this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent to Java as a null reference (IntPtr.Zero).
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call has returned, so its
					// handle is not released while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getTransitionDuration, filled on first request.
		/// </summary>
		static Delegate cb_getTransitionDuration;
#pragma warning disable 0169
		static Delegate GetGetTransitionDurationHandler ()
		{
			if (cb_getTransitionDuration == null)
				cb_getTransitionDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTransitionDuration);
			return cb_getTransitionDuration;
		}

		/// <summary>
		/// Duration is a Java long, so it crosses JNI as a plain value with no reference to convert
		/// or release.
		/// </summary>
		static long n_GetTransitionDuration (IntPtr jnienv, IntPtr native__this)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.Animator __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.Animator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransitionDuration;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The trailing J in the name is the JNI type code for long, matching the setter signature
		/// "(J)V".
		/// </summary>
		static Delegate GetSetTransitionDuration_JHandler ()
		{
			if (cb_setTransitionDuration_J == null)
				cb_setTransitionDuration_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTransitionDuration_J);
			return cb_setTransitionDuration_J;
		}

		/// <summary>
		/// Assigns the incoming long through the virtual property, so a managed override of the
		/// setter runs.
		/// </summary>
		static void n_SetTransitionDuration_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.Animator __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.Animator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransitionDuration = duration;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='Animator']/method[@name='getTransitionDuration' and count(parameter)=0]"
		public virtual unsafe long TransitionDuration {
			// "()J" means no parameters and a long result.
			[Register ("getTransitionDuration", "()J", "GetGetTransitionDurationHandler")]
			get {
				const string __id = "getTransitionDuration.()J";
				try {
					// The Int64 call returns the value directly; unlike the object getters there
					// is no handle to wrap or free.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setTransitionDuration", "(J)V", "GetSetTransitionDuration_JHandler")]
			set {
				const string __id = "setTransitionDuration.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A long argument needs no KeepAlive, because no managed object backs it.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getTransitionType, filled on first request.
		/// </summary>
		static Delegate cb_getTransitionType;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the direction handler; the runtime finds it through the getter's
		/// Register attribute.
		/// </summary>
		static Delegate GetGetTransitionTypeHandler ()
		{
			if (cb_getTransitionType == null)
				cb_getTransitionType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransitionType);
			return cb_getTransitionType;
		}

		/// <summary>
		/// Maps the borrowed this-handle to the managed Animator, reads TransitionType and returns
		/// a new local reference to Java.
		/// </summary>
		static IntPtr n_GetTransitionType (IntPtr jnienv, IntPtr native__this)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.Animator __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.Animator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TransitionType);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_Handler ()
		{
			if (cb_setTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_ == null)
				cb_setTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_);
			return cb_setTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_;
		}

		/// <summary>
		/// Setter callback; the instance handle and the type handle are both borrowed, so neither
		/// wrapper takes ownership.
		/// </summary>
		static void n_SetTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.Animator __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.Animator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Looks up or creates the managed TransitionType peer for the argument handle.
			global::Com.Briritro.Opensdk.Transitionanimation.TransitionType type = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.TransitionType> (native_type, JniHandleOwnership.DoNotTransfer);
			__this.TransitionType = type;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='Animator']/method[@name='getTransitionType' and count(parameter)=0]"
		public virtual unsafe global::Com.Briritro.Opensdk.Transitionanimation.TransitionType TransitionType {
			// Getter registration for getTransitionType; the JNI signature must match the Java
			// declaration exactly, or the method lookup fails.
			[Register ("getTransitionType", "()Lcom/briritro/opensdk/transitionanimation/TransitionType;", "GetGetTransitionTypeHandler")]
			get {
				const string __id = "getTransitionType.()Lcom/briritro/opensdk/transitionanimation/TransitionType;";
				try {
					// Object return: a local reference that the next line hands to the wrapper via
					// TransferLocalRef.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.TransitionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setTransitionType", "(Lcom/briritro/opensdk/transitionanimation/TransitionType;)V", "GetSetTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_Handler")]
			set {
				const string __id = "setTransitionType.(Lcom/briritro/opensdk/transitionanimation/TransitionType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null TransitionType is passed to Java as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the argument wrapper alive until the Java setter returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for setAnimation, filled on first request.
		/// </summary>
		static Delegate cb_setAnimation;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in SetAnimation's Register attribute; it supplies the native
		/// implementation when a managed subclass overrides SetAnimation.
		/// </summary>
		static Delegate GetSetAnimationHandler ()
		{
			if (cb_setAnimation == null)
				cb_setAnimation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetAnimation);
			return cb_setAnimation;
		}

		/// <summary>
		/// No arguments and no result, so the delegate type is Action over just the env and this
		/// handles.
		/// </summary>
		static void n_SetAnimation (IntPtr jnienv, IntPtr native__this)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.Animator __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.Animator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so an override in a managed subclass runs when Java invokes
			// setAnimation.
			__this.SetAnimation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='Animator']/method[@name='setAnimation' and count(parameter)=0]"
[Register ("setAnimation", "()V", "GetSetAnimationHandler")]
		public virtual unsafe void SetAnimation ()
		{
			// "()V": no parameters, void result.
			const string __id = "setAnimation.()V";
			try {
				// Null argument pointer, because the Java method takes no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Per-class JNI member table keyed by the Java class name; all Animator instances share it
		/// to resolve the class, methods and constructors.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/transitionanimation/Animator", typeof (Animator));

		/// <summary>
		/// Hides the inherited class_ref and returns the handle of the Java Animator class held by
		/// _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points member lookups for this object at Animator's table instead of the base class's.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class used as the dispatch threshold: calls from types other than ThresholdType
		/// may be made non-virtually against this class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type compared with the object's runtime type to decide between virtual and
		/// non-virtual Java calls.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the new
		/// wrapper owns the given reference.
		/// </summary>
		protected Animator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Delegate caches for the three setter callbacks, filled lazily by their handler methods
		/// above.
		/// </summary>
		static Delegate cb_setTransitionDirection_Lcom_briritro_opensdk_transitionanimation_TransitionDirection_;
		static Delegate cb_setTransitionDuration_J;
		static Delegate cb_setTransitionType_Lcom_briritro_opensdk_transitionanimation_TransitionType_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='Animator']/constructor[@name='Animator' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.briritro.opensdk.transitionanimation.TransitionType'] and parameter[3][@type='com.briritro.opensdk.transitionanimation.TransitionDirection'] and parameter[4][@type='long']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/briritro/opensdk/transitionanimation/TransitionType;Lcom/briritro/opensdk/transitionanimation/TransitionDirection;J)V", "")]
		public unsafe Animator (global::Android.Content.Context context, global::Com.Briritro.Opensdk.Transitionanimation.TransitionType type, global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection direction, long duration) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, so an existing Java object is not
			// created a second time.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Four slots in the order of the constructor signature: context, type, direction,
				// duration.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Null reference arguments are sent to Java as null references.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [2] = new JniArgumentValue ((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
				__args [3] = new JniArgumentValue (duration);
				// Allocates the Java object for GetType() rather than Animator, so a managed
				// subclass gets its own Java counterpart.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/briritro/opensdk/transitionanimation/TransitionType;Lcom/briritro/opensdk/transitionanimation/TransitionDirection;J)V", GetType (), __args);
				// The handle is attached before the Java constructor runs, so callbacks made
				// during construction can find this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments on the object
				// allocated above.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/briritro/opensdk/transitionanimation/TransitionType;Lcom/briritro/opensdk/transitionanimation/TransitionDirection;J)V", this, __args);
			} finally {
				// Keeps the three reference arguments reachable until construction has finished;
				// duration is a value and needs none.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (type);
				global::System.GC.KeepAlive (direction);
			}
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/interface[@name='Transition']"
	[Register ("com/briritro/opensdk/transitionanimation/Transition", "", "Com.Briritro.Opensdk.Transitionanimation.ITransitionInvoker")]
	public interface ITransition : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/interface[@name='Transition']/method[@name='getInAnimation' and count(parameter)=0]"
		[Register ("getInAnimation", "()Landroid/view/animation/Animation;", "GetGetInAnimationHandler:Com.Briritro.Opensdk.Transitionanimation.ITransitionInvoker, Torraria.BririTro.Droid")]
		global::Android.Views.Animations.Animation InAnimation { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/interface[@name='Transition']/method[@name='getOutAnimation' and count(parameter)=0]"
		[Register ("getOutAnimation", "()Landroid/view/animation/Animation;", "GetGetOutAnimationHandler:Com.Briritro.Opensdk.Transitionanimation.ITransitionInvoker, Torraria.BririTro.Droid")]
		global::Android.Views.Animations.Animation OutAnimation { get; }

	}

	/// <summary>
	/// Wraps Java objects that are known only as Transition and have no more specific managed peer;
	/// all calls go straight through raw JNI.
	/// </summary>
	[global::Android.Runtime.Register ("com/briritro/opensdk/transitionanimation/Transition", DoNotGenerateAcw=true)]
	internal class ITransitionInvoker : global::Java.Lang.Object, ITransition {

		/// <summary>
		/// Member table for the interface itself, used here only for the interface class handle and
		/// the managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/transitionanimation/Transition", typeof (ITransitionInvoker));

		/// <summary>
		/// Handle of the Transition interface class, used only by Validate to check incoming
		/// objects.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold is the concrete class of the wrapped object, not the interface.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose; method IDs are resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Converts a raw handle to an ITransition, reusing an existing managed peer when there is
		/// one.
		/// </summary>
		public static ITransition GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITransition> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a wrong handle is rejected before any
		/// wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The message names the actual Java class of the rejected object.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.briritro.opensdk.transitionanimation.Transition'.");
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference only if one is held, then zeroes it so a repeated
		/// Dispose does not delete it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITransitionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference; it is promoted to a global one so it
			// outlives the current JNI frame, and the local one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached callback delegate for getInAnimation; the interface's Register attribute names
		/// this handler, so Java calls on managed ITransition implementations come through it.
		/// </summary>
		static Delegate cb_getInAnimation;
#pragma warning disable 0169
		static Delegate GetGetInAnimationHandler ()
		{
			if (cb_getInAnimation == null)
				cb_getInAnimation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInAnimation);
			return cb_getInAnimation;
		}

		/// <summary>
		/// Maps the borrowed handle to the managed ITransition and returns its InAnimation as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetInAnimation (IntPtr jnienv, IntPtr native__this)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.ITransition __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.ITransition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InAnimation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getInAnimation, looked up once per invoker instance on first use.
		/// </summary>
		IntPtr id_getInAnimation;
		public unsafe global::Android.Views.Animations.Animation InAnimation {
			get {
				// The ID is resolved against the object's concrete class in class_ref, not against
				// the interface.
				if (id_getInAnimation == IntPtr.Zero)
					id_getInAnimation = JNIEnv.GetMethodID (class_ref, "getInAnimation", "()Landroid/view/animation/Animation;");
				// Direct JNI call; the returned local reference passes to the Animation wrapper
				// via TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (JNIEnv.CallObjectMethod (Handle, id_getInAnimation), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getOutAnimation, with the same lazy pattern as
		/// getInAnimation.
		/// </summary>
		static Delegate cb_getOutAnimation;
#pragma warning disable 0169
		static Delegate GetGetOutAnimationHandler ()
		{
			if (cb_getOutAnimation == null)
				cb_getOutAnimation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOutAnimation);
			return cb_getOutAnimation;
		}

		/// <summary>
		/// Maps the borrowed handle to the managed ITransition and returns its OutAnimation as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetOutAnimation (IntPtr jnienv, IntPtr native__this)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.ITransition __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.ITransition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OutAnimation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getOutAnimation, looked up once per invoker instance.
		/// </summary>
		IntPtr id_getOutAnimation;
		public unsafe global::Android.Views.Animations.Animation OutAnimation {
			get {
				if (id_getOutAnimation == IntPtr.Zero)
					id_getOutAnimation = JNIEnv.GetMethodID (class_ref, "getOutAnimation", "()Landroid/view/animation/Animation;");
				// Same call path as InAnimation, with the local result reference handed to the
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (JNIEnv.CallObjectMethod (Handle, id_getOutAnimation), JniHandleOwnership.TransferLocalRef);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='Fade']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/transitionanimation/Fade", DoNotGenerateAcw=true)]
	public class Fade : global::Java.Lang.Object, global::Com.Briritro.Opensdk.Transitionanimation.ITransition {

		// Metadata.xml XPath interface implementation
		public virtual unsafe global::Android.Views.Animations.Animation InAnimation {
			// Ties the getter to Java getInAnimation; the connector is Fade's own handler below,
			// not the invoker's.
			[global::Android.Runtime.Register ("getInAnimation", "()Landroid/view/animation/Animation;", "GetGetInAnimationHandler")]
			get {
				const string __id = "getInAnimation.()Landroid/view/animation/Animation;";
				try {
					// Dispatch goes through Fade's member table, with the threshold check choosing
					// a virtual or non-virtual call.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


		// Metadata.xml XPath interface implementation
		public virtual unsafe global::Android.Views.Animations.Animation OutAnimation {
			// Ties the getter to Java getOutAnimation with Fade's handler as the connector.
			[global::Android.Runtime.Register ("getOutAnimation", "()Landroid/view/animation/Animation;", "GetGetOutAnimationHandler")]
			get {
				const string __id = "getOutAnimation.()Landroid/view/animation/Animation;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Fade's own callback cache for getInAnimation, separate from the invoker's field of the
		/// same name.
		/// </summary>
		static Delegate cb_getInAnimation;
#pragma warning disable 0169
		static Delegate GetGetInAnimationHandler ()
		{
			if (cb_getInAnimation == null)
				cb_getInAnimation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInAnimation);
			return cb_getInAnimation;
		}

		/// <summary>
		/// Maps the borrowed handle to the managed Fade and returns its InAnimation, so a managed
		/// override runs.
		/// </summary>
		static IntPtr n_GetInAnimation (IntPtr jnienv, IntPtr native__this)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.Fade __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.Fade> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InAnimation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Fade's callback cache for getOutAnimation.
		/// </summary>
		static Delegate cb_getOutAnimation;
#pragma warning disable 0169
		static Delegate GetGetOutAnimationHandler ()
		{
			if (cb_getOutAnimation == null)
				cb_getOutAnimation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOutAnimation);
			return cb_getOutAnimation;
		}

		/// <summary>
		/// Maps the borrowed handle to the managed Fade and returns its OutAnimation as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetOutAnimation (IntPtr jnienv, IntPtr native__this)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.Fade __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.Fade> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OutAnimation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Member table for the Java Fade class, shared by all Fade instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/transitionanimation/Fade", typeof (Fade));

		/// <summary>
		/// Hides the inherited class_ref with the Java Fade class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Fade; transfer decides ownership of the reference.
		/// </summary>
		protected Fade (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='Fade']/constructor[@name='Fade' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register (".ctor", "(J)V", "")]
		public unsafe Fade (long duration) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot for the duration, the constructor's only parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (duration);
				// Allocates the Java object for the runtime type, so a managed subclass gets its
				// own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
				// Attaches the handle before the Java constructor runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java "(J)V" constructor on the new object; with no reference arguments,
				// nothing needs KeepAlive.
				_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='MoveIn']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/transitionanimation/MoveIn", DoNotGenerateAcw=true)]
	public class MoveIn : global::Java.Lang.Object, global::Com.Briritro.Opensdk.Transitionanimation.ITransition {

		// Metadata.xml XPath interface implementation
		public virtual unsafe global::Android.Views.Animations.Animation InAnimation {
			// Ties the getter to Java getInAnimation with MoveIn's own handler as the connector.
			[global::Android.Runtime.Register ("getInAnimation", "()Landroid/view/animation/Animation;", "GetGetInAnimationHandler")]
			get {
				const string __id = "getInAnimation.()Landroid/view/animation/Animation;";
				try {
					// Dispatch goes through MoveIn's member table, with the threshold check
					// choosing a virtual or non-virtual call.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


		// Metadata.xml XPath interface implementation
		public virtual unsafe global::Android.Views.Animations.Animation OutAnimation {
			// Ties the getter to Java getOutAnimation with MoveIn's handler as the connector.
			[global::Android.Runtime.Register ("getOutAnimation", "()Landroid/view/animation/Animation;", "GetGetOutAnimationHandler")]
			get {
				const string __id = "getOutAnimation.()Landroid/view/animation/Animation;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// MoveIn's callback cache for getInAnimation.
		/// </summary>
		static Delegate cb_getInAnimation;
#pragma warning disable 0169
		static Delegate GetGetInAnimationHandler ()
		{
			if (cb_getInAnimation == null)
				cb_getInAnimation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInAnimation);
			return cb_getInAnimation;
		}

		/// <summary>
		/// Maps the borrowed handle to the managed MoveIn and returns its InAnimation as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetInAnimation (IntPtr jnienv, IntPtr native__this)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.MoveIn __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.MoveIn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InAnimation);
		}
#pragma warning restore 0169

		/// <summary>
		/// MoveIn's callback cache for getOutAnimation.
		/// </summary>
		static Delegate cb_getOutAnimation;
#pragma warning disable 0169
		static Delegate GetGetOutAnimationHandler ()
		{
			if (cb_getOutAnimation == null)
				cb_getOutAnimation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOutAnimation);
			return cb_getOutAnimation;
		}

		/// <summary>
		/// Maps the borrowed handle to the managed MoveIn and returns its OutAnimation as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetOutAnimation (IntPtr jnienv, IntPtr native__this)
		{
		global::Com.Briritro.Opensdk.Transitionanimation.MoveIn __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.MoveIn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OutAnimation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Member table for the Java MoveIn class, shared by all MoveIn instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/transitionanimation/MoveIn", typeof (MoveIn));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java MoveIn without running its Java constructor.
		/// </summary>
		protected MoveIn (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='MoveIn']/constructor[@name='MoveIn' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.briritro.opensdk.transitionanimation.TransitionDirection']]"
		[Register (".ctor", "(JLcom/briritro/opensdk/transitionanimation/TransitionDirection;)V", "")]
		public unsafe MoveIn (long duration, global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection direction) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two slots in signature order: the duration first, then the direction.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (duration);
				// A null direction is sent to Java as a null reference.
				__args [1] = new JniArgumentValue ((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
				// Allocates the Java object for the runtime type with the
				// "(J...TransitionDirection;)V" signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JLcom/briritro/opensdk/transitionanimation/TransitionDirection;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor after the handle is attached, so callbacks during
				// construction resolve to this wrapper.
				_members.InstanceMethods.FinishCreateInstance ("(JLcom/briritro/opensdk/transitionanimation/TransitionDirection;)V", this, __args);
			} finally {
				// Keeps the direction wrapper reachable until the Java constructor has returned.
				global::System.GC.KeepAlive (direction);
			}
		}

	}
}
