// Stand-in of the Android host (Mono.Android): Android.Util types for the app (005) and the ad SDK binding (003).
using System;
using Android.Runtime;

namespace Android.Util
{
	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
		Sp = 2,
		Pt = 3,
		In = 4,
		Mm = 5,
	}

	public interface IAttributeSet : IJavaObject, Java.Interop.IJavaPeerable
	{
		int AttributeCount { get; }
		string GetAttributeName (int index);
		string GetAttributeValue (int index);
		string GetAttributeValue (string namespaceUri, string attribute);
	}

	public class AndroidException : Java.Lang.Throwable
	{
	}

	public class Pair : Java.Lang.Object
	{
		protected Pair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	// The screen of the stand-in device: 1080 x 1920 pixels at 420 dpi (density 2.625).
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 2.625f;
		public int DensityDpi { get; set; } = 420;
		public float ScaledDensity { get; set; } = 2.625f;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
		public float Xdpi { get; set; } = 420f;
		public float Ydpi { get; set; } = 420f;
	}

	public class TypedValue : Java.Lang.Object
	{
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Dip: return value * metrics.Density;
			case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
			case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
			case ComplexUnitType.In: return value * metrics.Xdpi;
			case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
			default: return value;
			}
		}
	}

	// Log lines go to standard error in logcat's brief form, apart from the device screen on standard output.
	public static class Log
	{
		public static int Debug (string tag, string msg)
		{
			var line = "D/" + tag + ": " + msg;
			Console.Error.WriteLine (line);
			return line.Length;
		}
	}
}
