/*
 * Binds the Java RTBNativeAdResponse, which carries an ANNativeAdResponse alongside the fields
 * shared with the other ad responses. The public constructor converts its arguments into six JNI
 * values and builds the Java object. NativeAdResponse reads the native response back by calling
 * getNativeAdResponse. When a managed subclass overrides NativeAdResponse, Java reaches the
 * override through the connector named in its Register attribute. GetGetNativeAdResponseHandler
 * hands the runtime a cached delegate to n_GetNativeAdResponse, which finds the managed object and
 * reads the property.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.UT.Adresponse {
	[global::Android.Runtime.RegisterAttribute ("com/briritro/opensdk/ut/adresponse/RTBNativeAdResponse", DoNotGenerateAcw=true)]
	public class RTBNativeAdResponse : global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/adresponse/RTBNativeAdResponse", typeof (RTBNativeAdResponse));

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

		protected RTBNativeAdResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(IILjava/lang/String;Lcom/briritro/opensdk/ANNativeAdResponse;Ljava/util/ArrayList;Ljava/lang/String;)V", "")]
		public unsafe RTBNativeAdResponse (int width, int height, string? adType, global::Com.Briritro.Opensdk.ANNativeAdResponse? nativeAdResponse, global::System.Collections.Generic.IList<string>? impressionURLs, string? creativeId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so construction is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The strings and the list become local references, or zero for null, and are deleted
			// in the finally block.
			IntPtr native_adType = JNIEnv.NewString ((string?) adType);
			IntPtr native_impressionURLs = JavaList<string>.ToLocalJniHandle (impressionURLs);
			IntPtr native_creativeId = JNIEnv.NewString ((string?) creativeId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (native_adType);
				// The native response is already a Java object, so its handle is passed directly
				// and there is no new reference to delete. A null value becomes Java null.
				__args [3] = new JniArgumentValue (nativeAdResponse == null ? IntPtr.Zero : ((global::Java.Lang.Object) nativeAdResponse).Handle);
				__args [4] = new JniArgumentValue (native_impressionURLs);
				__args [5] = new JniArgumentValue (native_creativeId);
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// peer class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;Lcom/briritro/opensdk/ANNativeAdResponse;Ljava/util/ArrayList;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;Lcom/briritro/opensdk/ANNativeAdResponse;Ljava/util/ArrayList;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_adType);
				JNIEnv.DeleteLocalRef (native_impressionURLs);
				JNIEnv.DeleteLocalRef (native_creativeId);
				// Keeps nativeAdResponse reachable until the constructor has run, because only its
				// raw handle went into the argument array.
				GC.KeepAlive (nativeAdResponse);
				GC.KeepAlive (impressionURLs);
			}
		}

		/// <summary>
		/// Holds the delegate, which is created on the first request and returned again on every
		/// later one.
		/// </summary>
		static Delegate? cb_getNativeAdResponse;
#pragma warning disable 0169
		static Delegate GetGetNativeAdResponseHandler ()
		{
			if (cb_getNativeAdResponse == null)
				cb_getNativeAdResponse = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNativeAdResponse);
			return cb_getNativeAdResponse;
		}

		static IntPtr n_GetNativeAdResponse (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer applies because the reference to this belongs to the calling JNI
			// frame, so the wrapper must not delete it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.RTBNativeAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference, or zero when the property is null, and Java receives
			// it as the method's result.
			return JNIEnv.ToLocalJniHandle (__this.NativeAdResponse);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Briritro.Opensdk.ANNativeAdResponse? NativeAdResponse {
			[Register ("getNativeAdResponse", "()Lcom/briritro/opensdk/ANNativeAdResponse;", "GetGetNativeAdResponseHandler")]
			get {
				const string __id = "getNativeAdResponse.()Lcom/briritro/opensdk/ANNativeAdResponse;";
				try {
				// For this class itself the call uses Java's virtual dispatch. For a managed
				// subclass, Java.Interop makes a non-virtual call, so calling the base property
				// from an override does not loop back through n_GetNativeAdResponse.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over the returned reference. A Java
					// null comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ANNativeAdResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
