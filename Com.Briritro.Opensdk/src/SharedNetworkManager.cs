/*
 * Binds the Java SharedNetworkManager. GetInstance asks Java's static getInstance for an object
 * for a given Android Context and wraps the result. IsConnected asks that object whether it
 * reports a connection for a Context. IsConnected is virtual with a registered callback, so a Java
 * call to isConnected on a managed subclass is routed back to the C# override. Contexts are passed
 * by JNI handle, or as Java null when null, and are kept alive for the length of each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SharedNetworkManager']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/SharedNetworkManager", DoNotGenerateAcw=true)]
	public partial class SharedNetworkManager : global::Java.Lang.Object {
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/SharedNetworkManager", typeof (SharedNetworkManager));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SharedNetworkManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SharedNetworkManager']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/briritro/opensdk/SharedNetworkManager;", "")]
		public static unsafe global::Com.Briritro.Opensdk.SharedNetworkManager GetInstance (global::Android.Content.Context context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as Java null; what getInstance does with it is decided on
				// the Java side.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;)Lcom/briritro/opensdk/SharedNetworkManager;", __args);
				// The wrapper takes over the returned local reference; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.SharedNetworkManager> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps context reachable until getInstance has used its handle.
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate cb_isConnected_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for Java-to-managed calls of isConnected; it is
		/// reached through the name in IsConnected's Register attribute.
		/// </summary>
		static Delegate GetIsConnected_Landroid_content_Context_Handler ()
		{
			if (cb_isConnected_Landroid_content_Context_ == null)
				cb_isConnected_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsConnected_Landroid_content_Context_);
			return cb_isConnected_Landroid_content_Context_;
		}

		/// <summary>
		/// Finds the managed peer and wraps the Context without owning either reference, since both
		/// belong to the Java caller, then returns the override's answer as a JNI boolean.
		/// </summary>
		static bool n_IsConnected_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Briritro.Opensdk.SharedNetworkManager __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.SharedNetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.IsConnected (context);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='SharedNetworkManager']/method[@name='isConnected' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isConnected", "(Landroid/content/Context;)Z", "GetIsConnected_Landroid_content_Context_Handler")]
		public virtual unsafe bool IsConnected (global::Android.Content.Context context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Virtual JNI call on this object; Java's boolean is returned unchanged.
				bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isConnected.(Landroid/content/Context;)Z", this, __args);
				return __result;
			} finally {
				// Keeps context alive until the call has used its handle.
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
