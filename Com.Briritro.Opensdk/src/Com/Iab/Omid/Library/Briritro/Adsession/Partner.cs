using System;
using Android.Runtime;
using Java.Interop;

// Partner is named by ANOmidViewabilty but its own binding file is absent; only what it uses.
namespace Com.Iab.Omid.Library.Briritro.Adsession {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.briritro.adsession']/class[@name='Partner']"
	[Register ("com/iab/omid/library/briritro/adsession/Partner", DoNotGenerateAcw=true)]
	public class Partner : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/iab/omid/library/briritro/adsession/Partner", typeof (Partner));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Partner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
