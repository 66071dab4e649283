/*
 * Exposes the Java enum constants CLICK and INVITATION_ACCEPTED to managed code as wrapper objects
 * reached over JNI. The static properties, ValueOf and Values all go through the shared _members
 * table, which is bound to the Java class by its JNI name and finds fields and methods by
 * name-plus-signature keys. Nothing is cached on the managed side: each access makes a new JNI
 * call and hands the returned local reference to the wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
namespace Com.Iab.Omid.Library.Briritro.Adsession.Video
{
	/// <summary>
	/// <para>Reflects user interactions with player.</para>
	/// </summary>
	/// <java-name>
	/// com/iab/omid/library/briritro/adsession/video/InteractionType
	/// </java-name>
	[global::Android.Runtime.Register("com/iab/omid/library/briritro/adsession/video/InteractionType", DoNotGenerateAcw = true)]
	public sealed class InteractionType : global::Java.Lang.Enum
	{

		/// <summary>
		/// <para>Reflect user clicks/taps for player controls.</para>
		/// </summary>
		/// <java-name>
		/// CLICK
		/// </java-name>
		[Register("CLICK")]
		public static global::Com.Iab.Omid.Library.Briritro.Adsession.Video.InteractionType Click
		{
			get
			{
				// The key joins the Java field name and its JNI type signature with a dot.
				// TransferLocalRef gives the returned local reference to the wrapper, so this
				// getter must not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Video.InteractionType>(_members.StaticFields.GetObjectValue("CLICK.Lcom/iab/omid/library/briritro/adsession/video/InteractionType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Reflect user clicks/taps accepting skippable video invitation.</para>
		/// </summary>
		/// <java-name>
		/// INVITATION_ACCEPTED
		/// </java-name>
		[Register("INVITATION_ACCEPTED")]
		public static global::Com.Iab.Omid.Library.Briritro.Adsession.Video.InteractionType InvitationAccepted
		{
			get
			{
				// Reads the value the same way as Click, with only the field name in the key
				// changed. A mistyped name or signature fails at run time when the field is looked
				// up, not at build time.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Video.InteractionType>(_members.StaticFields.GetObjectValue("INVITATION_ACCEPTED.Lcom/iab/omid/library/briritro/adsession/video/InteractionType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared peer members instead of being
		/// looked up again.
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
				// Hands the base class the same member table this class uses, so inherited calls
				// resolve against the same Java class.
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass
		{
			get
			{
				// Together with ThresholdType, tells the base invocation code which Java class and
				// managed type this binding stands for.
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
		/// This internal constructor is the only one and wraps an existing Java reference. Managed
		/// code therefore gets instances only from the properties, ValueOf or Values and never
		/// creates new constants.
		/// </summary>
		internal InteractionType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}


		[Register("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/briritro/adsession/video/InteractionType;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Briritro.Adsession.Video.InteractionType ValueOf(string p0)
		{
			// Creates a JNI local reference for the managed string. The finally block frees it
			// whether or not the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString(p0);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_p0);
				// Calls the static Java valueOf. As with any Java enum, "CLICK" returns the same
				// constant that the Click property reads, and a name with no matching constant
				// makes the call throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/iab/omid/library/briritro/adsession/video/InteractionType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Briritro.Adsession.Video.InteractionType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Deletes only the argument string. The result reference has already been handed
				// to the wrapper.
				JNIEnv.DeleteLocalRef(native_p0);
			}
		}

		[Register("values", "()[Lcom/iab/omid/library/briritro/adsession/video/InteractionType;", "")]
		public static unsafe global::Com.Iab.Omid.Library.Briritro.Adsession.Video.InteractionType[] Values()
		{
			const string __id = "values.()[Lcom/iab/omid/library/briritro/adsession/video/InteractionType;";
			try
			{
				var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
				// GetArray converts the returned Java array into a managed array with one wrapper
				// per Java constant, in declaration order. The cast succeeds because the element
				// type passed is InteractionType.
				return (InteractionType[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(InteractionType));
			}
			finally
			{
			}
		}

		/// <summary>
		/// Declared last, but static initializers run before the first static member is used, so
		/// every lookup above finds it ready.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/iab/omid/library/briritro/adsession/video/InteractionType", typeof(InteractionType));
	}
}
