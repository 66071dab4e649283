// Stand-in of the Android host (Mono.Android): the Settings intent names the app uses to open a system settings
// screen. Starting such an intent shows the system's screen on the device (see ActivityStack), not an activity.
namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionAppNotificationSettings = "android.settings.APP_NOTIFICATION_SETTINGS";

		public const string ExtraAppPackage = "android.provider.extra.APP_PACKAGE";
	}
}
