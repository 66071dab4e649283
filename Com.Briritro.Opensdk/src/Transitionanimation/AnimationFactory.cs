/*
 * Wraps the Java AnimationFactory class so that managed code can build transitions through it. One
 * static XAPeerMembers instance resolves the Java class and its members, and the constructors,
 * overrides and the static Create call all go through it. Create turns its managed arguments into
 * JNI values, calls the Java static method and wraps the returned Java object as an ITransition.
 * The protected constructor wraps a Java object that already exists, and the public one creates a
 * new object through the no-argument Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Transitionanimation
{
    [global::Android.Runtime.RegisterAttribute ("com/briritro/opensdk/transitionanimation/AnimationFactory", DoNotGenerateAcw=true)]
    public class AnimationFactory : Java.Lang.Object {

        /// <summary>
        /// Keyed by the JNI class name. Method lookups by their "name.signature" strings are
        /// resolved through this object, so each string must match the Java class exactly or the
        /// lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/transitionanimation/AnimationFactory", typeof (AnimationFactory));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }



        /// <summary>
        ///  
        /// This is the master list of JNI member (field and method) accessors.
        /// 
        /// Member access is initialiated unconditionally to simplify the code; however, accessing
        /// any of the values in this struct should not be done outside of the JNI wrapper
        /// methods.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object. transfer says whether this wrapper
        /// takes over the given reference or leaves it with the caller.
        /// </summary>
        protected AnimationFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe AnimationFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java peer already exists, so the Java
            // constructor is not run a second time.
            if (Handle != IntPtr.Zero)
                return;

            try {

                // Passing the runtime type lets a managed subclass get an instance of its own Java
                // peer class rather than plain AnimationFactory.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        [Android.Runtime.RegisterAttribute("create", "(Lcom/briritro/opensdk/transitionanimation/TransitionType;JLcom/briritro/opensdk/transitionanimation/TransitionDirection;)Lcom/briritro/opensdk/transitionanimation/Transition;", "")]
        public static unsafe global::Com.Briritro.Opensdk.Transitionanimation.ITransition? Create (global::Com.Briritro.Opensdk.Transitionanimation.TransitionType? type, long duration, global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection? direction)
        {
            const string __id = "create.(Lcom/briritro/opensdk/transitionanimation/TransitionType;JLcom/briritro/opensdk/transitionanimation/TransitionDirection;)Lcom/briritro/opensdk/transitionanimation/Transition;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // A null type or direction reaches Java as null. Otherwise the wrapper's existing
                // handle is passed without creating a new reference.
                __args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
                __args [1] = new JniArgumentValue (duration);
                __args [2] = new JniArgumentValue ((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // TransferLocalRef lets the wrapper own and release the returned local reference.
                // A zero handle, which Java returns for null, yields null.
                return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.ITransition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps both arguments reachable until the static call has returned, because only
                // their raw handles went into the argument array.
                GC.KeepAlive (type);
                GC.KeepAlive (direction);
            }
        }

    }
}
