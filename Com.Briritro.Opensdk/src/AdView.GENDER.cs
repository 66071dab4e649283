/*
 * Gives managed code the constants of the Java enum nested in AdView, plus its valueOf and values
 * methods, without holding any managed copy of them. Each property read or method call looks up
 * the Java field or method in the shared _members table by name and JNI signature, crosses JNI,
 * and wraps the returned Java object as a GENDER peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Briritro.Opensdk
{
	public abstract partial class AdView
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView.GENDER']"
		[Register("com/briritro/opensdk/AdView$GENDER", DoNotGenerateAcw = true)]
		public sealed class GENDER : Java.Lang.Enum
		{
			/// <summary>
			/// Keyed by this JNI class name. If it stopped matching the Java type, every field and
			/// method lookup in this class would fail when used.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers("com/briritro/opensdk/AdView$GENDER", typeof(GENDER));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView.GENDER']/field[@name='FEMALE']"
			[Register("FEMALE")]
			public static GENDER Female
			{
				get
				{
					// The static field is read again on every access. GetObjectValue yields a
					// local reference, and TransferLocalRef makes the wrapper responsible for
					// releasing it.
					return Java.Lang.Object.GetObject<GENDER>(_members.StaticFields.GetObjectValue("FEMALE.Lcom/briritro/opensdk/AdView$GENDER;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView.GENDER']/field[@name='MALE']"
			[Register("MALE")]
			public static GENDER Male
			{
				get
				{
					return Java.Lang.Object.GetObject<GENDER>(_members.StaticFields.GetObjectValue("MALE.Lcom/briritro/opensdk/AdView$GENDER;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView.GENDER']/field[@name='UNKNOWN']"
			[Register("UNKNOWN")]
			public static GENDER Unknown
			{
				get
				{
					return Java.Lang.Object.GetObject<GENDER>(_members.StaticFields.GetObjectValue("UNKNOWN.Lcom/briritro/opensdk/AdView$GENDER;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref
			{
				// Returns the class reference owned by _members. Callers use it as is and must not
				// delete it.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java handle that already exists. transfer tells the new peer whether it
			/// takes over that reference.
			/// </summary>
			internal GENDER(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView.GENDER']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register("valueOf", "(Ljava/lang/String;)Lcom/briritro/opensdk/AdView$GENDER;", "")]
			public static unsafe GENDER ValueOf(string name)
			{
				// The name becomes a Java string local reference, which the finally block removes
				// even if valueOf throws. Matching is exact and case-sensitive: "MALE" resolves to
				// Male, while "Male" makes the Java side throw.
				IntPtr native_name = JNIEnv.NewString(name);
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/briritro/opensdk/AdView$GENDER;", __args);
					return Java.Lang.Object.GetObject<GENDER>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.briritro.opensdk']/class[@name='AdView.GENDER']/method[@name='values' and count(parameter)=0]"
			[Register("values", "()[Lcom/briritro/opensdk/AdView$GENDER;", "")]
			public static unsafe GENDER[] Values()
			{
				try
				{
					// Java's values() returns a new array on each call. GetArray turns it into a
					// managed GENDER[] whose elements are peers of those constants.
					var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/briritro/opensdk/AdView$GENDER;", null);
					return (GENDER[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(GENDER));
				}
				finally
				{
				}
			}
		}
	}
}
