/*
 * Binds the Java RTBHTMLAdResponse, a BaseAdResponse subclass, for managed code. It declares only
 * the standard binding overrides and two constructors. One constructor wraps an existing Java
 * object. The other converts its managed arguments to JNI values, runs the matching Java
 * constructor and then releases the temporary references. As in the other bindings, all JNI access
 * goes through the static _members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk.UT.Adresponse {
	[global::Android.Runtime.RegisterAttribute ("com/briritro/opensdk/ut/adresponse/RTBHTMLAdResponse", DoNotGenerateAcw=true)]
	public class RTBHTMLAdResponse : global::Com.Briritro.Opensdk.UT.Adresponse.BaseAdResponse {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ut/adresponse/RTBHTMLAdResponse", typeof (RTBHTMLAdResponse));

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

		protected RTBHTMLAdResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(IILjava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", "")]
		public unsafe RTBHTMLAdResponse (int width, int height, string? adType, global::System.Collections.Generic.IList<string>? impressionURLs, string? creativeId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle is already set, the Java object exists, so no second one is built.
			if (Handle != IntPtr.Zero)
				return;

			// Each string and the list become new local references, or zero for null. They must be
			// deleted in the finally block whether construction succeeds or throws.
			IntPtr native_adType = JNIEnv.NewString ((string?) adType);
			IntPtr native_impressionURLs = JavaList<string>.ToLocalJniHandle (impressionURLs);
			IntPtr native_creativeId = JNIEnv.NewString ((string?) creativeId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (native_adType);
				__args [3] = new JniArgumentValue (native_impressionURLs);
				__args [4] = new JniArgumentValue (native_creativeId);
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// peer class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction using the same signature and argument array after the
				// handle has been attached. The signature strings in the two calls and in the
				// Register attribute must agree.
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_adType);
				JNIEnv.DeleteLocalRef (native_impressionURLs);
				JNIEnv.DeleteLocalRef (native_creativeId);
				// Keeps the managed list reachable until its JNI handle has been used and deleted.
				GC.KeepAlive (impressionURLs);
			}
		}

	}
}
