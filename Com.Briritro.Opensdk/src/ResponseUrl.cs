/*
 * Binds the Java ResponseUrl class and its nested Builder, so managed code can assemble a
 * ResponseUrl from a URL and a ResultCode, set latency values, build it and run it. The Builder
 * constructor creates the Java builder. Latency and TotalLatency each return a Builder, so the
 * calls can be chained, and Build returns the Java ResponseUrl wrapped for managed use, whose
 * Execute forwards to Java. The Builder methods are virtual and each has a static callback, so an
 * override in a managed subclass is also reached when Java code calls the method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResponseUrl']"
	[global::Android.Runtime.Register ("com/briritro/opensdk/ResponseUrl", DoNotGenerateAcw=true)]
	public sealed partial class ResponseUrl : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle taken from _members; the new modifier hides the base member of the
		/// same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Method lookups for ResponseUrl go by name and JNI signature against this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ResponseUrl", typeof (ResponseUrl));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This can never be called as there're no non-default constructors.
		internal ResponseUrl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The empty connector name means no managed callback is registered, which fits a sealed
		/// class that cannot be overridden.
		/// </summary>
		[Register ("execute", "()V", "")]
		public unsafe void Execute ()
		{
			try {
				// Forwards to Java's execute on the wrapped object; a Java exception thrown there
				// surfaces in managed code.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("execute.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResponseUrl$Builder']"
		[global::Android.Runtime.Register ("com/briritro/opensdk/ResponseUrl$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			/// <summary>
			/// Separate member table for the nested Java class, whose JNI name uses $ to mark the
			/// nesting.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/briritro/opensdk/ResponseUrl$Builder", typeof (ResponseUrl.Builder));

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
			/// Wraps an existing Java builder; protected, so only subclasses and runtime activation
			/// use it.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResponseUrl$Builder']/constructor[@name='ResponseUrl.Builder' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.briritro.opensdk.ResultCode']]"
			[Register (".ctor", "(Ljava/lang/String;Lcom/briritro/opensdk/ResultCode;)V", "")]
			public unsafe Builder (string url, global::Com.Briritro.Opensdk.ResultCode resultCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a Java peer already exists for this instance, Handle is already set and no
				// second Java builder is created.
				if (Handle != IntPtr.Zero)
					return;

				// The Java string is a local reference owned here and deleted in the finally
				// block, whether construction succeeds or throws.
				var __encodedurl = JNIEnv.NewString (url);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (__encodedurl);
					__args [1] = new JniArgumentValue ((resultCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultCode).Handle);
					// Passing GetType() instead of the Builder type lets creation account for a
					// managed subclass of Builder.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/briritro/opensdk/ResultCode;)V", GetType (), __args);
					// The handle is attached between the start and finish steps, so the managed
					// peer is registered before the Java constructor completes; the wrapper takes
					// ownership of the local reference.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/briritro/opensdk/ResultCode;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (__encodedurl);
					// Keeps resultCode alive until the constructor call has used its handle in
					// __args.
					global::System.GC.KeepAlive (resultCode);
				}
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of build, created on first request and
			/// reused afterwards.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Named in Build's Register attribute, so it is reached by that name rather than
			/// called directly.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Runs when Java calls build on a managed subclass. It finds the managed peer without
			/// taking ownership of native__this, which belongs to the caller, calls the virtual
			/// Build, and returns the result to Java as a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Briritro.Opensdk.ResponseUrl.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResponseUrl.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResponseUrl$Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/briritro/opensdk/ResponseUrl;", "GetBuildHandler")]
			public virtual unsafe global::Com.Briritro.Opensdk.ResponseUrl Build ()
			{
				try {
					// The wrapper created below takes ownership of the result handle.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/briritro/opensdk/ResponseUrl;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResponseUrl> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_latency_J;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy creation and caching as GetBuildHandler, for latency.
			/// </summary>
			static Delegate GetLatency_JHandler ()
			{
				if (cb_latency_J == null)
					cb_latency_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Latency_J);
				return cb_latency_J;
			}

			/// <summary>
			/// The Java long arrives as a C# long; the returned Builder goes back to Java as a
			/// local reference.
			/// </summary>
			static IntPtr n_Latency_J (IntPtr jnienv, IntPtr native__this, long latency)
			{
				global::Com.Briritro.Opensdk.ResponseUrl.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResponseUrl.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Latency (latency));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResponseUrl$Builder']/method[@name='latency' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("latency", "(J)Lcom/briritro/opensdk/ResponseUrl$Builder;", "GetLatency_JHandler")]
			public virtual unsafe global::Com.Briritro.Opensdk.ResponseUrl.Builder Latency (long latency)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value is passed as-is with no managed range check, so a negative latency
					// reaches Java unchanged.
					__args [0] = new JniArgumentValue (latency);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("latency.(J)Lcom/briritro/opensdk/ResponseUrl$Builder;", this, __args);
					// Returns whatever builder object Java's latency returns, wrapped; chaining
					// continues on that result.
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResponseUrl.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_totalLatency_J;
#pragma warning disable 0169
			static Delegate GetTotalLatency_JHandler ()
			{
				if (cb_totalLatency_J == null)
					cb_totalLatency_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_TotalLatency_J);
				return cb_totalLatency_J;
			}

			/// <summary>
			/// Java-to-managed entry for totalLatency, following the same steps as n_Latency_J.
			/// </summary>
			static IntPtr n_TotalLatency_J (IntPtr jnienv, IntPtr native__this, long totalLatency)
			{
				global::Com.Briritro.Opensdk.ResponseUrl.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResponseUrl.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.TotalLatency (totalLatency));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='ResponseUrl$Builder']/method[@name='totalLatency' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("totalLatency", "(J)Lcom/briritro/opensdk/ResponseUrl$Builder;", "GetTotalLatency_JHandler")]
			public virtual unsafe global::Com.Briritro.Opensdk.ResponseUrl.Builder TotalLatency (long totalLatency)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passed through unchecked, as in Latency.
					__args [0] = new JniArgumentValue (totalLatency);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("totalLatency.(J)Lcom/briritro/opensdk/ResponseUrl$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Briritro.Opensdk.ResponseUrl.Builder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
