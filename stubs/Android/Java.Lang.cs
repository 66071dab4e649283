// Stand-in of the Android host (Mono.Android): Java.Lang peer types for the ad SDK binding (003) and the app (005).
// There is no Java side: a peer holds a handle that stays zero, and looking up a peer by handle finds none.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		public Object ()
		{
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			this.handle = handle;
		}

		public IntPtr Handle => handle;

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => GetType ();

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
		}

		// No Java object exists behind any handle, so no peer is ever found.
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return null;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return GetObject<T> (handle, transfer);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			handle = IntPtr.Zero;
		}

		public static implicit operator Object (string value)
		{
			return value == null ? null : new String (value);
		}

		// A Throwable is a .NET exception here as on Android; this lets binding code reach its peer handle.
		public static explicit operator Object (Throwable value)
		{
			return value == null ? null : new Object (value.Handle, JniHandleOwnership.DoNotTransfer);
		}
	}

	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// A JNI call: with no Java side it answers the default.
		public int Ordinal () => 0;
	}

	public sealed class Boolean : Object
	{
		public Boolean (bool value)
		{
			Value = value;
		}

		public bool Value { get; }

		public override string ToString () => Value ? "true" : "false";
	}

	public sealed class Void : Object
	{
		Void ()
		{
		}
	}

	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		IntPtr handle;

		public Throwable ()
		{
		}

		public Throwable (string message) : base (message)
		{
		}

		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			this.handle = handle;
		}

		public IntPtr Handle => handle;

		public void Dispose ()
		{
		}
	}

	public class RuntimeException : Throwable
	{
		public RuntimeException ()
		{
		}

		public RuntimeException (string message) : base (message)
		{
		}
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException (string message) : base (message)
		{
		}
	}

	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException ()
		{
		}

		public IllegalArgumentException (string message) : base (message)
		{
		}
	}

	public interface ICharSequence : IJavaObject, IEnumerable<char>
	{
		int Length ();
		string ToString ();
	}

	public sealed class String : Object, ICharSequence
	{
		readonly string value;

		public String (string value)
		{
			this.value = value ?? "";
		}

		public int Length () => value.Length;

		public IEnumerator<char> GetEnumerator () => value.GetEnumerator ();

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public override string ToString () => value;

		// Strings are equal by their characters, as java.lang.String.equals has it (a view's tag, for one).
		public override bool Equals (object obj) => obj is String other && other.value == value;

		public override int GetHashCode () => value.GetHashCode ();
	}

	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	public sealed class Runnable : Object, IRunnable
	{
		readonly Action action;

		public Runnable (Action handler)
		{
			action = handler;
		}

		public void Run () => action ();
	}
}
