/*
 * Binds the Java RTBVASTAdResponse, which adds a notify URL to the fields shared with the other ad
 * responses. The public constructor turns its string and list arguments into JNI local references,
 * runs the Java constructor and deletes the references again. NotifyUrl calls getNotifyUrl and
 * turns the returned Java string into a managed one. n_GetNotifyUrl handles calls in the other
 * direction, so that Java can reach a managed override of NotifyUrl.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.UT.Adresponse
{
    [global::Android.Runtime.RegisterAttribute ("com/briritro/opensdk/ut/adresponse/RTBVASTAdResponse", DoNotGenerateAcw=true)]
	public class RTBVASTAdResponse : global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/adresponse/RTBVASTAdResponse", typeof (RTBVASTAdResponse));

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

		protected RTBVASTAdResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps this constructor to the Java constructor that takes two ints, a String, a String,
		/// an ArrayList and a String. The managed parameter order must stay in line with this
		/// signature.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(IILjava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", "")]
		public unsafe RTBVASTAdResponse (int width, int height, string? adType, string? notifyUrl, global::System.Collections.Generic.IList<string>? impressionURLs, string? creativeId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object was created elsewhere, so
			// construction is skipped.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_adType = JNIEnv.NewString ((string?) adType);
			// notifyUrl is fourth in the Java signature, between adType and the list, and the
			// argument array below must keep that order.
			IntPtr native_notifyUrl = JNIEnv.NewString ((string?) notifyUrl);
			IntPtr native_impressionURLs = JavaList<string>.ToLocalJniHandle (impressionURLs);
			IntPtr native_creativeId = JNIEnv.NewString ((string?) creativeId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (native_adType);
				__args [3] = new JniArgumentValue (native_notifyUrl);
				__args [4] = new JniArgumentValue (native_impressionURLs);
				__args [5] = new JniArgumentValue (native_creativeId);
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// peer class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_adType);
				JNIEnv.DeleteLocalRef (native_notifyUrl);
				JNIEnv.DeleteLocalRef (native_impressionURLs);
				JNIEnv.DeleteLocalRef (native_creativeId);
				// Only the list is kept alive here. The strings reach Java as new references that
				// this constructor creates itself and has already deleted above.
				GC.KeepAlive (impressionURLs);
			}
		}

		/// <summary>
		/// Holds the delegate, which is created on the first call to GetGetNotifyUrlHandler and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_getNotifyUrl;
#pragma warning disable 0169
		static Delegate GetGetNotifyUrlHandler ()
		{
			if (cb_getNotifyUrl == null)
				cb_getNotifyUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotifyUrl);
			return cb_getNotifyUrl;
		}

		static IntPtr n_GetNotifyUrl (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer applies because the reference to this belongs to the JNI caller.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.UT.Adresponse.RTBVASTAdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString hands Java a new local string reference as the return value, or zero when
			// NotifyUrl is null.
			return JNIEnv.NewString (__this.NotifyUrl);
		}
#pragma warning restore 0169

		public virtual unsafe string? NotifyUrl {
			[Register ("getNotifyUrl", "()Ljava/lang/String;", "GetGetNotifyUrlHandler")]
			get {
				const string __id = "getNotifyUrl.()Ljava/lang/String;";
				try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString with TransferLocalRef builds the managed string and releases the
					// returned local reference. A Java null comes back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
