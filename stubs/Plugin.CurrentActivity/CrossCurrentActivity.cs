// Plain stand-in for Plugin.CurrentActivity (not served here): the activity on top, as the app (005) reads it. Once
// Init has been given the application (or the first activity), the activity lifecycle callbacks keep Activity set to
// the activity last created, started or resumed, and clear it when that activity is destroyed.
using System;
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
        void Init(Application application);
        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        private static readonly Lazy<ICurrentActivity> Implementation = new Lazy<ICurrentActivity>(() => new CurrentActivityImplementation());

        public static ICurrentActivity Current => Implementation.Value;
    }

    internal sealed class CurrentActivityImplementation : Java.Lang.Object, ICurrentActivity, Application.IActivityLifecycleCallbacks
    {
        private readonly object _lock = new object();
        private Application _application;
        private Activity _activity;

        public Activity Activity
        {
            get
            {
                lock (_lock) return _activity;
            }
            set
            {
                lock (_lock) _activity = value;
            }
        }

        public void Init(Application application)
        {
            lock (_lock)
            {
                if (application == null || _application == application) return;
                _application?.UnregisterActivityLifecycleCallbacks(this);
                _application = application;
                application.RegisterActivityLifecycleCallbacks(this);
            }
        }

        public void Init(Activity activity, Bundle bundle)
        {
            Init(activity.Application);
            Activity = activity;
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => Activity = activity;

        public void OnActivityStarted(Activity activity) => Activity = activity;

        public void OnActivityResumed(Activity activity) => Activity = activity;

        public void OnActivityPaused(Activity activity)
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
            lock (_lock)
            {
                if (_activity == activity) _activity = null;
            }
        }
    }
}
