/*
 * Gives the abstract BaseAdResponse a concrete class that the runtime can build around an existing
 * Java handle. Members it does not override use the base class's JNI bindings. It only adds its
 * own member table and threshold type.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.UT.Adresponse {
	[global::Android.Runtime.Register ("com/briritro/opensdk/ut/adresponse/BaseAdResponse", DoNotGenerateAcw=true)]
	internal class BaseAdResponseInvoker : global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse {
		public BaseAdResponseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// This member table is keyed on this class, so ManagedPeerType, and through it
		/// ThresholdType, reports BaseAdResponseInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/adresponse/BaseAdResponse", typeof (BaseAdResponseInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
