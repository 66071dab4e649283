/*
 * Declares managed peers for the two transition animation enums, so signatures elsewhere can carry
 * their values as typed Java enum objects. Neither declares constants or members beyond what a
 * peer needs in order to be wrapped.
 */
using System;
using Android.Runtime;
using Java.Interop;

// Transition enums the binding names whose own binding files are absent; only what the other files use.
namespace Com.Briritro.Opensdk.Transitionanimation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='TransitionDirection']"
	[Register ("com/briritro/opensdk/transitionanimation/TransitionDirection", DoNotGenerateAcw=true)]
	public sealed class TransitionDirection : global::Java.Lang.Enum {
		/// <summary>
		/// Must name the same Java class as the Register attribute above; the managed type ties
		/// wrapped values of that class to TransitionDirection.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/transitionanimation/TransitionDirection", typeof (TransitionDirection));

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
		/// Used by the runtime when a TransitionDirection value crosses over from Java. Internal,
		/// and the class sealed, so other assemblies neither create nor extend it.
		/// </summary>
		internal TransitionDirection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.transitionanimation']/class[@name='TransitionType']"
	[Register ("com/briritro/opensdk/transitionanimation/TransitionType", DoNotGenerateAcw=true)]
	public sealed class TransitionType : global::Java.Lang.Enum {
		/// <summary>
		/// Same shape as TransitionDirection; only the JNI class name and the managed type differ.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/transitionanimation/TransitionType", typeof (TransitionType));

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
		/// The transfer argument decides whether the new wrapper takes ownership of the incoming
		/// JNI reference.
		/// </summary>
		internal TransitionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
