/*
 * Wraps a Java object that holds video properties and offers no way to build it except the two
 * static factory methods. Each factory packs its arguments into JNI values, with a null Position
 * sent as a Java null, calls the matching static Java method and wraps the object it returns. The
 * threshold overrides and internal constructor let the base class wrap references handed back from
 * Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
namespace Com.Iab.Omid.Library.Briritro.Adsession.Video
{
	/// <summary>
	/// <para>Container for VAST video properties.
	/// </para>
	/// </summary>
	/// <java-name>
	/// com/iab/omid/library/briritro/adsession/video/VastProperties
	/// </java-name>
	[global::Android.Runtime.Register("com/iab/omid/library/briritro/adsession/video/VastProperties", DoNotGenerateAcw = true)]
	public sealed class VastProperties : global::Java.Lang.Object
	{

		/// <summary>
		/// JNI class handle drawn from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				// Lets inherited Java.Lang.Object members resolve against this same class.
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType
		{
			get
			{
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Internal and the only constructor, so the factories are the only public way to get an
		/// instance.
		/// </summary>
		internal VastProperties(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}


		[Register("createVastPropertiesForNonSkippableVideo", "(ZLcom/iab/omid/library/briritro/adsession/video/Position;)Lcom/iab/omid/library/briritro/adsession/video/VastProperties;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Briritro.Adsession.Video.VastProperties CreateVastPropertiesForNonSkippableVideo(bool p0, global::Com.Iab.Omid.Library.Briritro.Adsession.Video.Position p1)
		{
			try
			{
				// Two slots, matching the boolean and the Position in the JNI signature (Z and
				// L...Position;).
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(p0);
				// Passes IntPtr.Zero for a null p1, which Java receives as null. Otherwise it
				// passes the wrapper's handle without creating a new reference.
				__args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
				// The key's signature string must match the Java method exactly, or the lookup
				// fails at run time.
				var __rm = _members.StaticMethods.InvokeObjectMethod("createVastPropertiesForNonSkippableVideo.(ZLcom/iab/omid/library/briritro/adsession/video/Position;)Lcom/iab/omid/library/briritro/adsession/video/VastProperties;", __args);
				// Wraps the returned local reference and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Video.VastProperties>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Keeps p1's wrapper alive until the Java call has returned, so its handle cannot
				// be released partway through the call.
				global::System.GC.KeepAlive(p1);
			}
		}

		[Register("createVastPropertiesForSkippableVideo", "(FZLcom/iab/omid/library/briritro/adsession/video/Position;)Lcom/iab/omid/library/briritro/adsession/video/VastProperties;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Briritro.Adsession.Video.VastProperties CreateVastPropertiesForSkippableVideo(float p0, bool p1, global::Com.Iab.Omid.Library.Briritro.Adsession.Video.Position p2)
		{
			try
			{
				// Three slots, in the order the signature F, Z, then Position requires.
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue(p0);
				__args[1] = new JniArgumentValue(p1);
				// Passes a null p2 as a Java null, the same way as in the non-skippable factory.
				__args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
				// The float argument is what the F in the signature refers to. Swapping it with
				// the boolean breaks the call.
				var __rm = _members.StaticMethods.InvokeObjectMethod("createVastPropertiesForSkippableVideo.(FZLcom/iab/omid/library/briritro/adsession/video/Position;)Lcom/iab/omid/library/briritro/adsession/video/VastProperties;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Video.VastProperties>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Keeps p2 reachable until the call completes. p0 and p1 are plain values and need
				// no such step.
				global::System.GC.KeepAlive(p2);
			}
		}

		/// <summary>
		/// Shared JNI member table that both factories and every override use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/iab/omid/library/briritro/adsession/video/VastProperties", typeof(VastProperties));
	}
}
