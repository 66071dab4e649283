using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Plugin.CurrentActivity;

namespace Torraria.Droid
{
    /// <summary>
    /// The app's Application. It gives CurrentActivity the application, so the activity on top
    /// is known, and counts the resumed activities, so a push message can tell whether the app is
    /// in the foreground.
    /// </summary>
    [Application]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        private static int _resumedActivities;

        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public static bool IsInForeground() => _resumedActivities > 0;

        public override void OnCreate()
        {
            base.OnCreate();
            RegisterActivityLifecycleCallbacks(this);
            CrossCurrentActivity.Current.Init(this);
        }

        public void OnActivityResumed(Activity activity) => _resumedActivities++;

        public void OnActivityPaused(Activity activity) => _resumedActivities--;

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }
    }
}
