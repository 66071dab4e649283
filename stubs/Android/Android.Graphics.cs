// Stand-in of the Android host (Mono.Android): Android.Graphics types for the app (005) and the ad SDK binding (003).
// Colours are plain ARGB values; bitmaps and canvases have a size only. No drawing.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	/// <summary>
	/// Objects here only hold what they are given. A drawable's colour filter is stored as a
	/// PorterDuffColorFilter and read back, and a canvas reports its bitmap's size, or 0 when it
	/// has no bitmap.
	/// </summary>
	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	public struct Color : IEquatable<Color>
	{
		readonly int argb;

		public Color (int argb)
		{
			this.argb = argb;
		}

		public Color (int r, int g, int b, int a) : this ((a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff))
		{
		}

		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));

		public byte A => (byte) (argb >> 24);
		public byte R => (byte) (argb >> 16);
		public byte G => (byte) (argb >> 8);
		public byte B => (byte) argb;

		public int ToArgb () => argb;

		public static implicit operator int (Color color) => color.argb;

		public bool Equals (Color other) => argb == other.argb;

		public override bool Equals (object obj) => obj is Color other && Equals (other);

		public override int GetHashCode () => argb;

		public static bool operator == (Color left, Color right) => left.argb == right.argb;

		public static bool operator != (Color left, Color right) => left.argb != right.argb;

		public override string ToString () => "#" + argb.ToString ("X8");
	}

	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		readonly Config config;

		Bitmap (int width, int height, Config config)
		{
			Width = width;
			Height = height;
			this.config = config;
		}

		public int Width { get; }

		public int Height { get; }

		public Config GetConfig () => config;

		// Views are not laid out here, so a bitmap of a view may have no size; it holds no pixels anyway.
		public static Bitmap CreateBitmap (int width, int height, Config config) => new Bitmap (width, height, config);

		public sealed class Config : Java.Lang.Object
		{
			public static readonly Config Argb8888 = new Config ("ARGB_8888");

			readonly string name;

			Config (string name)
			{
				this.name = name;
			}

			public override string ToString () => name;
		}
	}

	public class Canvas : Java.Lang.Object
	{
		public Canvas (Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		internal Bitmap Bitmap { get; }

		public int Width => Bitmap?.Width ?? 0;

		public int Height => Bitmap?.Height ?? 0;
	}

	public class Typeface : Java.Lang.Object
	{
		Typeface (string familyName, TypefaceStyle style)
		{
			FamilyName = familyName;
			Style = style;
		}

		public static readonly Typeface Default = new Typeface (null, TypefaceStyle.Normal);

		internal string FamilyName { get; }

		public TypefaceStyle Style { get; }

		public static Typeface Create (string familyName, TypefaceStyle style) => new Typeface (familyName, style);
	}

	public class ColorFilter : Java.Lang.Object
	{
	}

	public class PorterDuffColorFilter : ColorFilter
	{
		public PorterDuffColorFilter (Color color, PorterDuff.Mode mode)
		{
			Color = color;
			Mode = mode;
		}

		public Color Color { get; }

		public PorterDuff.Mode Mode { get; }
	}

	public class PorterDuff : Java.Lang.Object
	{
		public sealed class Mode : Java.Lang.Object
		{
			public static readonly Mode SrcAtop = new Mode ("SRC_ATOP");

			readonly string name;

			Mode (string name)
			{
				this.name = name;
			}

			public override string ToString () => name;
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		public ColorFilter ColorFilter { get; private set; }

		public void SetColorFilter (Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter (color, mode);
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Color color)
		{
			Color = color;
		}

		public Color Color { get; set; }
	}

	// A drawable resource; there are no resource files, so it is known by its id only.
	internal sealed class ResourceDrawable : Drawable
	{
		public ResourceDrawable (int id)
		{
			Id = id;
		}

		public int Id { get; }
	}
}
