/*
 * Gives managed names to SDK classes, enums and interfaces so that other binding signatures can
 * refer to them as typed Java objects. Every class here has the same shape: a static
 * JniPeerMembers keyed by the JNI class name, the two threshold properties the base class reads,
 * and a handle constructor. The runtime uses that constructor when a Java object of the class
 * reaches managed code. No bound methods, fields or enum constants are declared here. The two
 * interfaces declare no members, and their Register attribute names an invoker type by string.
 */
using System;
using Android.Runtime;
using Java.Interop;

// SDK types the binding names whose own binding files are absent; only what the other files use.
namespace Com.Briritro.Opensdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdType']"
	[Register ("com/briritro/opensdk/AdType", DoNotGenerateAcw=true)]
	public sealed class AdType : global::Java.Lang.Enum {
		/// <summary>
		/// Keyed by the JNI class name and the managed type, so member lookups and wrapping for
		/// this peer resolve against that Java class. The string must name the same Java class as
		/// the Register attribute above it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/AdType", typeof (AdType));

		/// <summary>
		/// Returns the one static instance, so every AdType wrapper shares a single class and
		/// member cache.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The JNI class handle the base Java.Lang.Object compares against when deciding whether a
		/// call is on this exact type or on a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; both come from the same _members, so they always
		/// describe the same class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap a Java AdType value it hands to managed code; transfer
		/// says whether the wrapper takes over the incoming reference. Internal, and the class
		/// sealed, so no other assembly creates or extends the enum's peer.
		/// </summary>
		internal AdType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdSize']"
	[Register ("com/briritro/opensdk/AdSize", DoNotGenerateAcw=true)]
	public class AdSize : global::Java.Lang.Object {
		/// <summary>
		/// Same peer pattern as AdType, but it extends Java.Lang.Object rather than Java.Lang.Enum
		/// and is not sealed.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/AdSize", typeof (AdSize));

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
		/// Protected rather than internal, so a managed subclass can pass this handle constructor
		/// on to its base.
		/// </summary>
		protected AdSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ANNativeAdResponse']"
	[Register ("com/briritro/opensdk/ANNativeAdResponse", DoNotGenerateAcw=true)]
	public class ANNativeAdResponse : global::Java.Lang.Object {
		/// <summary>
		/// Only the JNI name and the managed type differ from the classes above. Copying this block
		/// for another class means changing both strings in step with the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ANNativeAdResponse", typeof (ANNativeAdResponse));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ANNativeAdResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='NativeAdResponse.ImageSize']"
	[Register ("com/briritro/opensdk/NativeAdResponse$ImageSize", DoNotGenerateAcw=true)]
	public class NativeAdResponseImageSize : global::Java.Lang.Object {
		/// <summary>
		/// '$' is the JNI separator for a nested class: this peer stands for ImageSize inside
		/// NativeAdResponse, flattened here into a single managed name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/NativeAdResponse$ImageSize", typeof (NativeAdResponseImageSize));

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
		/// Protected like AdSize's, since this class is not sealed either.
		/// </summary>
		protected NativeAdResponseImageSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediatedBannerAdViewController']"
	[Register ("com/briritro/opensdk/MediatedBannerAdViewController", DoNotGenerateAcw=true)]
	public class MediatedBannerAdViewController : global::Java.Lang.Object {
		/// <summary>
		/// The three mediated controller peers that follow keep the AdSize shape exactly and add
		/// nothing to it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/MediatedBannerAdViewController", typeof (MediatedBannerAdViewController));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MediatedBannerAdViewController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediatedInterstitialAdViewController']"
	[Register ("com/briritro/opensdk/MediatedInterstitialAdViewController", DoNotGenerateAcw=true)]
	public class MediatedInterstitialAdViewController : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/MediatedInterstitialAdViewController", typeof (MediatedInterstitialAdViewController));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MediatedInterstitialAdViewController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='MediatedNativeAdController']"
	[Register ("com/briritro/opensdk/MediatedNativeAdController", DoNotGenerateAcw=true)]
	public class MediatedNativeAdController : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/MediatedNativeAdController", typeof (MediatedNativeAdController));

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
		/// Last handle constructor in the file; the two interfaces after it have no constructor,
		/// because the Register attribute routes their wrapping through the named invoker type.
		/// </summary>
		protected MediatedNativeAdController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='Ad']"
	[Register ("com/briritro/opensdk/Ad", "", "Com.Briritro.Opensdk.IAdInvoker")]
	public interface IAd : IJavaObject, IDisposable, IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.briritro.opensdk']/interface[@name='AdDispatcher']"
	[Register ("com/briritro/opensdk/AdDispatcher", "", "Com.Briritro.Opensdk.IAdDispatcherInvoker")]
	public interface IAdDispatcher : IJavaObject, IDisposable, IJavaPeerable {
	}
}
