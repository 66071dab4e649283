// Stand-in of Firebase Remote Config for the app (005). Google's servers can't be had: FetchAndActivateAsync posts to
// the fetch endpoint of FIREBASE_REMOTE_CONFIG_URL (the backend stand-in, which serves its data/remote-config.json) in
// the Firebase REST shape ({"entries": {key: string value}}) and activates the entries. As Firebase does, the active
// values are kept on disk (remote-config.json in the app data folder, TORRARIA_APP_DATA), a fetch within the minimum
// interval (12 hours) reuses them, and Reset() clears them. Without the URL or a reachable server the fetch throws
// and the values already active stay.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Firebase.RemoteConfig
{
	public sealed class FirebaseRemoteConfigException : Exception
	{
		public FirebaseRemoteConfigException (string message, Exception inner = null) : base (message, inner)
		{
		}
	}

	public sealed class FirebaseRemoteConfig : Java.Lang.Object
	{
		static readonly TimeSpan MinimumFetchInterval = TimeSpan.FromHours (12);
		static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds (20) };
		static FirebaseRemoteConfig instance;

		readonly object gate = new object ();
		Stored stored;
		string storedPath;

		public static FirebaseRemoteConfig Instance => instance ??= new FirebaseRemoteConfig ();

		sealed class Stored
		{
			public DateTime FetchedUtc { get; set; }
			public Dictionary<string, string> Entries { get; set; } = new Dictionary<string, string> ();
		}

		static string FilePath
		{
			get {
				var folder = Environment.GetEnvironmentVariable ("TORRARIA_APP_DATA");
				if (string.IsNullOrEmpty (folder))
					folder = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".local", "share", "torraria");
				return Path.Combine (folder, "remote-config.json");
			}
		}

		Stored Active {
			get {
				lock (gate) {
					if (stored == null || storedPath != FilePath) {
						storedPath = FilePath;
						try {
							stored = File.Exists (FilePath) ? JsonSerializer.Deserialize<Stored> (File.ReadAllText (FilePath)) : null;
						} catch (Exception) {
							stored = null;
						}
						stored ??= new Stored { FetchedUtc = DateTime.MinValue };
					}
					return stored;
				}
			}
		}

		/// <summary>True when new values were fetched and activated; false when the active ones are recent enough.</summary>
		public async Task<bool> FetchAndActivateAsync ()
		{
			if (Active.FetchedUtc > DateTime.UtcNow - MinimumFetchInterval)
				return false;
			var baseUrl = Environment.GetEnvironmentVariable ("FIREBASE_REMOTE_CONFIG_URL");
			if (string.IsNullOrEmpty (baseUrl))
				throw new FirebaseRemoteConfigException ("The remote config server is not reachable.");
			try {
				var request = new StringContent ("{\"appId\":\"torraria-android\",\"appInstanceId\":\"device\"}", Encoding.UTF8, "application/json");
				using var response = await Http.PostAsync (baseUrl.TrimEnd ('/') + "/v1/projects/torraria/namespaces/firebase:fetch", request).ConfigureAwait (false);
				response.EnsureSuccessStatusCode ();
				using var json = JsonDocument.Parse (await response.Content.ReadAsStringAsync ().ConfigureAwait (false));
				var fetched = new Stored { FetchedUtc = DateTime.UtcNow };
				if (json.RootElement.TryGetProperty ("entries", out var entries))
					foreach (var entry in entries.EnumerateObject ())
						fetched.Entries [entry.Name] = entry.Value.ValueKind == JsonValueKind.String ? entry.Value.GetString () : entry.Value.GetRawText ();
				lock (gate) {
					stored = fetched;
					Directory.CreateDirectory (Path.GetDirectoryName (FilePath));
					File.WriteAllText (FilePath, JsonSerializer.Serialize (fetched));
				}
				return true;
			} catch (Exception e) when (e is not FirebaseRemoteConfigException) {
				throw new FirebaseRemoteConfigException ("The remote config fetch failed: " + e.Message, e);
			}
		}

		/// <summary>The active value of a key, or "" (Firebase's default for a string) when there is none.</summary>
		public string GetString (string key)
		{
			lock (gate)
				return Active.Entries.TryGetValue (key, out var value) ? value : "";
		}

		/// <summary>Forgets the fetched and active values, so the next fetch goes to the server.</summary>
		public Task Reset ()
		{
			lock (gate) {
				stored = new Stored { FetchedUtc = DateTime.MinValue };
				if (File.Exists (FilePath))
					File.Delete (FilePath);
			}
			return Task.CompletedTask;
		}
	}
}
