// Stand-in of the AndroidX Core library for the app (005): notification building and context helpers.
using Android.App;
using Android.Content;

namespace AndroidX.Core.App
{
	public class NotificationCompat : Java.Lang.Object
	{
		public const string ExtraText = "android.text";
		public const string ExtraTitle = "android.title";

		// Title and text go into the notification's extras, where Android keeps them.
		public class Builder : Java.Lang.Object
		{
			readonly Notification notification = new Notification ();

			public Builder (Context context, string channelId)
			{
			}

			public Builder SetContentTitle (string title)
			{
				notification.Extras.PutString (ExtraTitle, title);
				return this;
			}

			public Builder SetContentText (string text)
			{
				notification.Extras.PutString (ExtraText, text);
				return this;
			}

			public Builder SetSmallIcon (int icon)
			{
				notification.Icon = icon;
				return this;
			}

			public Builder SetAutoCancel (bool autoCancel)
			{
				notification.Flags = autoCancel ? notification.Flags | NotificationFlags.AutoCancel : notification.Flags & ~NotificationFlags.AutoCancel;
				return this;
			}

			// The time is not shown anywhere here.
			public Builder SetShowWhen (bool show) => this;

			public Builder SetContentIntent (PendingIntent intent)
			{
				notification.ContentIntent = intent;
				return this;
			}

			public Notification Build () => notification;
		}
	}
}

namespace AndroidX.Core.Content
{
	public class ContextCompat : Java.Lang.Object
	{
		public static int GetColor (Context context, int id) => context.GetColor (id);
	}
}
