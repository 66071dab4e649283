/*
 * Exposes the Java player-state enum to managed code, with one static property per constant:
 * COLLAPSED, EXPANDED, FULLSCREEN, MINIMIZED and NORMAL. Each property reads the matching Java
 * static field through the shared _members table and wraps the reference it returns. ValueOf maps
 * a constant's name to its wrapper, and Values returns every constant. The threshold overrides and
 * the internal constructor let the base Java.Lang.Object machinery recognise and rebuild wrappers
 * for references that come back from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
namespace Com.Iab.Omid.Library.Briritro.Adsession.Video
{
	/// <summary>
	/// <para>Reflects possible states of video player.</para>
	/// </summary>
	/// <java-name>
	/// com/iab/omid/library/briritro/adsession/video/PlayerState
	/// </java-name>
	[global::Android.Runtime.Register("com/iab/omid/library/briritro/adsession/video/PlayerState", DoNotGenerateAcw = true)]
	public sealed class PlayerState : global::Java.Lang.Enum
	{

		/// <java-name>
		/// COLLAPSED
		/// </java-name>
		[Register("COLLAPSED")]
		public static global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState Collapsed
		{
			get
			{
				// Reads the COLLAPSED static field by its name-and-signature key. A new JNI call
				// is made on every access, so callers that need the value often may hold on to it.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState>(_members.StaticFields.GetObjectValue("COLLAPSED.Lcom/iab/omid/library/briritro/adsession/video/PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Video intended to run in an expanded size but not necessarily full-screen.</para>
		/// </summary>
		/// <java-name>
		/// EXPANDED
		/// </java-name>
		[Register("EXPANDED")]
		public static global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState Expanded
		{
			get
			{
				// Same pattern for EXPANDED. If the field name or the signature after the dot is
				// wrong, the lookup fails at run time.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState>(_members.StaticFields.GetObjectValue("EXPANDED.Lcom/iab/omid/library/briritro/adsession/video/PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Video player intended to occupy the full-screen.</para>
		/// </summary>
		/// <java-name>
		/// FULLSCREEN
		/// </java-name>
		[Register("FULLSCREEN")]
		public static global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState Fullscreen
		{
			get
			{
				// Reads FULLSCREEN. The local reference passes to the wrapper through
				// TransferLocalRef and is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState>(_members.StaticFields.GetObjectValue("FULLSCREEN.Lcom/iab/omid/library/briritro/adsession/video/PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Video intended to run in a minimized playback area.</para>
		/// </summary>
		/// <java-name>
		/// MINIMIZED
		/// </java-name>
		[Register("MINIMIZED")]
		public static global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState Minimized
		{
			get
			{
				// Reads MINIMIZED the same way as the other constants.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState>(_members.StaticFields.GetObjectValue("MINIMIZED.Lcom/iab/omid/library/briritro/adsession/video/PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Default video player mode, when no state change occurred.</para>
		/// </summary>
		/// <java-name>
		/// NORMAL
		/// </java-name>
		[Register("NORMAL")]
		public static global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState Normal
		{
			get
			{
				// Reads NORMAL. The key must name PlayerState as the field type, or the JNI lookup
				// fails.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState>(_members.StaticFields.GetObjectValue("NORMAL.Lcom/iab/omid/library/briritro/adsession/video/PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle, taken from the cached peer type so the class is not looked up by name
		/// again.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Required for proper XA6 support")]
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
				// Gives inherited Java.Lang.Object code the same member table, so its calls target
				// this Java class.
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass
		{
			get
			{
				// Class handle the base invocation code uses to decide whether it is dealing with
				// this exact binding type.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType
		{
			get
			{
				// Managed type paired with ThresholdClass. Both come from the same _members
				// instance and stay consistent.
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a reference that already exists. It is internal, so new states cannot be made from
		/// managed code and every instance mirrors a Java constant.
		/// </summary>
		internal PlayerState(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}


		[Register("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/briritro/adsession/video/PlayerState;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState ValueOf(string p0)
		{
			// Turns the name into a JNI local string that must outlive the call and is freed in
			// finally.
			IntPtr native_p0 = JNIEnv.NewString(p0);
			try
			{
				// One stack slot is enough because Java valueOf takes a single String. The slot
				// lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_p0);
				// Looks up the constant by exact name, so "NORMAL" returns the Normal constant and
				// a name that matches no constant makes the Java call throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/iab/omid/library/briritro/adsession/video/PlayerState;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Runs even when valueOf throws, so the argument string never leaks.
				JNIEnv.DeleteLocalRef(native_p0);
			}
		}

		[Register("values", "()[Lcom/iab/omid/library/briritro/adsession/video/PlayerState;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Briritro.Adsession.Video.PlayerState[] Values()
		{
			// Key for the no-argument static values method, which returns an array of the enum
			// type.
			const string __id = "values.()[Lcom/iab/omid/library/briritro/adsession/video/PlayerState;";
			try
			{
				// Passes null arguments because values takes none.
				var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
				// Builds a managed array with one wrapper per Java constant, in the order Java
				// declares them.
				return (PlayerState[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(PlayerState));
			}
			finally
			{
			}
		}

		/// <summary>
		/// Table every member above uses for JNI lookups. It is bound once to the Java class name
		/// and this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/iab/omid/library/briritro/adsession/video/PlayerState", typeof(PlayerState));
	}
}
