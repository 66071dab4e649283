using System;
using Android.Runtime;
using Java.Interop;

// Position is named by VastProperties but its own binding file is absent; only what it uses.
namespace Com.Iab.Omid.Library.Briritro.Adsession.Video {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.briritro.adsession.video']/class[@name='Position']"
	[Register ("com/iab/omid/library/briritro/adsession/video/Position", DoNotGenerateAcw=true)]
	public sealed class Position : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/iab/omid/library/briritro/adsession/video/Position", typeof (Position));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Position (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
