/*
 * Wraps Java objects of the abstract RequestManager class whose concrete Java type has no managed
 * binding of its own, so they can be used through the managed RequestManager API. Every override
 * forwards straight to the Java method of the same name through the shared _members table. Null
 * arguments are passed as a Java null reference, and managed arguments are kept alive until the
 * call returns. No state is kept here beyond the JNI handle held by the base class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/RequestManager", DoNotGenerateAcw=true)]
	internal partial class RequestManagerInvoker : global::Com.Briritro.Opensdk.RequestManager {

		/// <summary>
		/// The binding runtime uses this when a Java reference must be surfaced as a
		/// RequestManager; transfer says whether this wrapper takes over the given reference or
		/// leaves it with the caller.
		/// </summary>
		public RequestManagerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Resolves methods by name and JNI signature against the Java class
		/// com/briritro/opensdk/RequestManager; one table is shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/RequestManager", typeof (RequestManagerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::Com.Briritro.Opensdk.UT.UTRequestParameters RequestParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='getRequestParams' and count(parameter)=0]"
			[Register ("getRequestParams", "()Lcom/briritro/opensdk/ut/UTRequestParameters;", "GetGetRequestParamsHandler")]
			get {
				try {
					// Calls the Java getter through abstract dispatch, so the implementation in
					// the concrete Java subclass is the one that runs.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (
								"getRequestParams.()Lcom/briritro/opensdk/ut/UTRequestParameters;", this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// then owns and releases it; a Java null comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.UTRequestParameters> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("cancel", "()V", "GetCancelHandler")]
		public override unsafe void Cancel ()
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='cancel' and count(parameter)=0]"
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod ("cancel.()V", this, null);
			} finally {
			}
		}

		[Register ("continueWaterfall", "(Lcom/briritro/opensdk/ResultCode;)V", "GetContinueWaterfall_Lcom_briritro_opensdk_ResultCode_Handler")]
		public override unsafe void ContinueWaterfall (global::Com.Briritro.Opensdk.ResultCode p0)
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='continueWaterfall' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ResultCode']]"
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null ResultCode is sent as a Java null reference instead of failing on the
				// cast.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("continueWaterfall.(Lcom/briritro/opensdk/ResultCode;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the JNI call finishes, so the handle copied into __args
				// is not released by a collection mid-call.
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("failed", "(Lcom/briritro/opensdk/ResultCode;)V", "GetFailed_Lcom_briritro_opensdk_ResultCode_Handler")]
		public override unsafe void Failed (global::Com.Briritro.Opensdk.ResultCode p0)
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='failed' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.ResultCode']]"
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The argument is marshalled the same way as in ContinueWaterfall; only the Java
				// method that is invoked differs.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("failed.(Lcom/briritro/opensdk/ResultCode;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("onReceiveAd", "(Lcom/briritro/opensdk/AdResponse;)V", "GetOnReceiveAd_Lcom_briritro_opensdk_AdResponse_Handler")]
		public override unsafe void OnReceiveAd (global::Com.Briritro.Opensdk.IAdResponse p0)
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='RequestManager']/method[@name='onReceiveAd' and count(parameter)=1 and parameter[1][@type='com.briritro.opensdk.AdResponse']]"
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast requires the IAdResponse implementation to be a Java.Lang.Object;
				// otherwise it throws InvalidCastException before Java is reached.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onReceiveAd.(Lcom/briritro/opensdk/AdResponse;)V", this, __args);
			} finally {
				// Holds p0 until onReceiveAd has used its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
