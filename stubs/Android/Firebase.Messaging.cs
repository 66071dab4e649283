// Stand-in of Firebase Cloud Messaging for the app (005). Nothing reaches Google: a device stand-in hands a message
// (made with RemoteMessage.Builder) or a token to the app's service by calling its handlers.
using System.Collections.Generic;
using Android.App;

namespace Firebase.Messaging
{
	public class FirebaseMessagingService : Service
	{
		public virtual void OnMessageReceived (RemoteMessage message)
		{
		}

		public virtual void OnNewToken (string token)
		{
		}
	}

	public sealed class RemoteMessage : Java.Lang.Object
	{
		RemoteMessage (string from, IDictionary<string, string> data)
		{
			From = from;
			Data = data;
		}

		public string From { get; }

		public IDictionary<string, string> Data { get; }

		public sealed class Builder : Java.Lang.Object
		{
			readonly string to;
			readonly Dictionary<string, string> data = new Dictionary<string, string> ();

			public Builder (string to)
			{
				this.to = to;
			}

			public Builder AddData (string key, string value)
			{
				data [key] = value;
				return this;
			}

			// The address given to the builder is where the message reads as coming from.
			public RemoteMessage Build () => new RemoteMessage (to, new Dictionary<string, string> (data));
		}
	}
}
