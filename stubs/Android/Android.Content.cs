// Stand-in of the Android host (Mono.Android): Android.Content types for the app (005) and the ad SDK binding (003).
// There are no resource files: resource ids stand for themselves, colours read as 0 and strings as null.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		ClearTop = 0x04000000,
		NewTask = 0x10000000,
		SingleTop = 0x20000000,
	}

	public class Context : Java.Lang.Object
	{
		public const string ActivityService = "activity";
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string LocationService = "location";
		public const string NotificationService = "notification";

		static readonly Resources resources = new Resources ();
		static readonly InputMethodManager inputMethodManager = new InputMethodManager ();
		static readonly LocationManager locationManager = new LocationManager ();
		LayoutInflater inflater;

		public Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual Resources Resources => resources;

		// The app's package, as the app declares it (its settings' application identifier), for want of a manifest.
		public virtual string PackageName => Type.GetType ("Torraria.Settings.Config, Torraria.Settings")?.GetField ("ApplicationIdentifier")?.GetValue (null) as string;

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case LayoutInflaterService: return inflater ??= LayoutInflater.Create (this);
			case InputMethodService: return inputMethodManager;
			case ActivityService: return new ActivityManager (this);
			case LocationService: return locationManager;
			case NotificationService: return NotificationManager.Instance;
			default: return null;
			}
		}

		public Drawable GetDrawable (int id) => Resources.GetDrawable (id);

		public int GetColor (int id) => Resources.GetColor (id);

		public TypedArray ObtainStyledAttributes (IAttributeSet set, int [] attrs) => new TypedArray ();

		// The system's part of starting an activity: see ActivityStack.
		public virtual void StartActivity (Intent intent) => ActivityStack.Start (intent);
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

		public Intent (Context packageContext, Type type)
		{
			ComponentType = type;
		}

		// An intent for a system screen, named by its action (see Android.Provider.Settings).
		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent (string action, Android.Net.Uri uri, Context packageContext, Type type) : this (action, uri)
		{
			ComponentType = type;
		}

		public string Action { get; }

		public Android.Net.Uri Data { get; }

		public string DataString => Data?.ToString ();

		// The activity class the intent names.
		internal Type ComponentType { get; }

		public ActivityFlags Flags { get; private set; }

		public Bundle Extras { get; private set; }

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent PutExtra (string name, string value)
		{
			(Extras ??= new Bundle ()).PutString (name, value);
			return this;
		}

		public string GetStringExtra (string name) => Extras?.GetString (name);
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode
	{
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
		SingleInstance = 3,
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		internal Resources ()
		{
		}

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics ();

		public Android.Graphics.Color GetColor (int id) => new Android.Graphics.Color (0);

		public Drawable GetDrawable (int id) => new ResourceDrawable (id);

		// The app's generated Resource class (its nested class named after the type) is the only table of names.
		public int GetIdentifier (string name, string defType, string defPackage)
		{
			if (string.IsNullOrEmpty (name) || string.IsNullOrEmpty (defType))
				return 0;
			var kind = char.ToUpperInvariant (defType [0]) + defType.Substring (1);
			var table = AppDomain.CurrentDomain.GetAssemblies ()
				.Where (a => !a.IsDynamic && a != typeof (Resources).Assembly)
				.Select (a => a.GetTypes ().FirstOrDefault (t => t.Name == kind && t.DeclaringType?.Name == "Resource" && t.DeclaringType.DeclaringType == null))
				.FirstOrDefault (t => t != null);
			var field = table?.GetField (name, BindingFlags.Public | BindingFlags.Static);
			return field?.FieldType == typeof (int) ? (int) field.GetValue (null) : 0;
		}

		public class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException ()
			{
			}

			public NotFoundException (string name) : base (name)
			{
			}
		}
	}

	public class ColorStateList : Java.Lang.Object
	{
		readonly int [] [] states;
		readonly int [] colors;

		public ColorStateList (int [] [] states, int [] colors)
		{
			this.states = states;
			this.colors = colors;
		}

		public static ColorStateList ValueOf (Android.Graphics.Color color) => new ColorStateList (new [] { new int [0] }, new int [] { color });

		// The colour for no particular state: the first one listed.
		public int DefaultColor => colors.Length > 0 ? colors [0] : 0;
	}

	// Attributes from layout files: there are none, so every lookup gives its default.
	public class TypedArray : Java.Lang.Object
	{
		internal TypedArray ()
		{
		}

		public int GetResourceId (int index, int defValue) => defValue;

		public string GetString (int index) => null;

		public void Recycle ()
		{
		}
	}
}
