// Stand-in of the Android host (Mono.Android): Android.Net.Uri for the app (005).
namespace Android.Net
{
	public abstract class Uri : Java.Lang.Object
	{
		public static Uri Parse (string uriString) => new StringUri (uriString);

		sealed class StringUri : Uri
		{
			readonly string text;

			public StringUri (string text)
			{
				this.text = text;
			}

			public override string ToString () => text;
		}
	}
}
