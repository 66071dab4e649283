// Stand-in of the Android host (Mono.Android): the framework's own resource ids (Android.Resource) that the app (005)
// names, and the Android.Gestures and Android.Print namespaces that its using lines name.
namespace Android
{
	public sealed class Resource
	{
		Resource ()
		{
		}

		public static class Attribute
		{
			public const int StateChecked = 16842912;
		}

		public static class Id
		{
			public const int Content = 16908290;
			public const int Home = 16908332;
		}

		public static class Interpolator
		{
			public const int FastOutSlowIn = 17563661;
		}
	}
}

namespace Android.Gestures
{
	public class GestureOverlayView : Android.Widget.FrameLayout
	{
		public GestureOverlayView (Android.Content.Context context) : base (context)
		{
		}
	}
}

namespace Android.Print
{
	public sealed class PrintManager : Java.Lang.Object
	{
		PrintManager ()
		{
		}
	}
}
