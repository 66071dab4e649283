/*
 * Wraps a Java transition object so managed code can build one from a duration and a direction and
 * read its incoming and outgoing animations. Construction and both getters go through the shared
 * static _members table, which resolves the Java class and method IDs by JNI signature. The
 * getters call the Java methods with virtual dispatch. The static n_ callbacks route calls coming
 * from Java back to the managed properties, using handler delegates that are created on first use
 * and cached.
 */
using System;
using System.Collections.Concurrent;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.Transitionanimation
{
	[global::Android.Runtime.Register ("com/briritro/opensdk/transitionanimation/Push", DoNotGenerateAcw=true)]
	public class Push : global::Java.Lang.Object, global::Com.Briritro.Opensdk.Transitionanimation.ITransition {

		/// <summary>
		/// Returns the JNI class handle held by the shared peer type in _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java reference that already exists; transfer says whether this
		/// wrapper takes ownership of that handle.
		/// </summary>
		protected Push (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// The class path here must match the Register attribute, or every lookup through _members
		/// fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/transitionanimation/Push", typeof (Push));


		[Register (".ctor", "(JLcom/briritro/opensdk/transitionanimation/TransitionDirection;)V", "")]
		public unsafe Push (long duration, global::Com.Briritro.Opensdk.Transitionanimation.TransitionDirection direction) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this instance, so a second
			// one is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (duration);
				// A null direction is passed to Java as a null reference.
				__args [1] = new JniArgumentValue (direction == null ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(JLcom/briritro/opensdk/transitionanimation/TransitionDirection;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance, so the finishing step sees a
				// wrapper that is already attached.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JLcom/briritro/opensdk/transitionanimation/TransitionDirection;)V", this, __args);
			} finally {
				// Keeps direction reachable until the native call has finished with its handle.
				global::System.GC.KeepAlive (direction);
			}
		}

		static Delegate cb_getInAnimation;
		static Delegate cb_getOutAnimation;
#pragma warning disable 0169
		/// <summary>
		/// The cache is not locked, so concurrent first calls may each create a delegate, and the
		/// last assignment stays.
		/// </summary>
		static Delegate GetGetInAnimationHandler ()
		{
			if (cb_getInAnimation == null)
				cb_getInAnimation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInAnimation);
			return cb_getInAnimation;
		}

		static IntPtr n_GetInAnimation (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java caller without taking ownership of its
			// reference.
			global::Com.Briritro.Opensdk.Transitionanimation.Push __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.Push> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InAnimation);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Views.Animations.Animation InAnimation {
			[Register ("getInAnimation", "()Landroid/view/animation/Animation;", "GetGetInAnimationHandler")]
			get {
				const string __id = "getInAnimation.()Landroid/view/animation/Animation;";
				// Virtual dispatch means an override on the Java side is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the wrapper, which then owns it.
				return global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetOutAnimationHandler ()
		{
			if (cb_getOutAnimation == null)
				cb_getOutAnimation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutAnimation);
			return cb_getOutAnimation;
		}

		static IntPtr n_GetOutAnimation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Briritro.Opensdk.Transitionanimation.Push __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.Transitionanimation.Push> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Mirrors n_GetInAnimation, reading OutAnimation instead.
			return JNIEnv.ToLocalJniHandle (__this.OutAnimation);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Views.Animations.Animation OutAnimation {
			[Register ("getOutAnimation", "()Landroid/view/animation/Animation;", "GetGetOutAnimationHandler")]
			get {
				// The id joins the method name and its JNI signature, which together identify the
				// Java method.
				const string __id = "getOutAnimation.()Landroid/view/animation/Animation;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
