using System;
using Android.Runtime;
using Java.Interop;

// HTTPResponse is named by HTTPGet but its own binding file is absent; only what HTTPGet uses.
namespace Com.Briritro.Opensdk.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk.utils']/class[@name='HTTPResponse']"
	[Register ("com/briritro/opensdk/utils/HTTPResponse", DoNotGenerateAcw=true)]
	public class HTTPResponse : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/utils/HTTPResponse", typeof (HTTPResponse));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected HTTPResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
