// Stand-in of the Android host (Mono.Android): Android.App types for the app (005) and the ad SDK binding (003).
// The system's part of the activity lifecycle is here (ActivityStack): starting an activity pauses the one on top
// and runs OnCreate, OnStart, OnResume; finishing runs the way back. A device stand-in drives it through
// Instrumentation, as Android's own test runner does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Service.Notification;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public enum Importance
	{
		Foreground = 100,
		Visible = 200,
		Service = 300,
		Cached = 400,
	}

	[Flags]
	public enum PendingIntentFlags
	{
		Immutable = 0x04000000,
		UpdateCurrent = 0x08000000,
		OneShot = 0x40000000,
	}

	[Flags]
	public enum NotificationFlags
	{
		AutoCancel = 16,
	}

	public enum DialogButtonType
	{
		Neutral = -3,
		Negative = -2,
		Positive = -1,
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Theme { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions)
		{
			Actions = actions;
		}

		public string [] Actions { get; }

		public string [] Categories { get; set; }

		// The scheme of the links that the activity takes.
		public string DataScheme { get; set; }
	}

	public class Application : Context
	{
		static Application current;
		readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks> ();

		public Application ()
		{
			current = this;
		}

		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			current = this;
		}

		// The running application, set when Android (here the device stand-in) creates it.
		public static Context Context => current;

		internal static Application Current => current;

		public virtual void OnCreate ()
		{
		}

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) => callbacks.Add (callback);

		public void UnregisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) => callbacks.Remove (callback);

		internal void Dispatch (Action<IActivityLifecycleCallbacks> call)
		{
			foreach (var callback in callbacks.ToList ())
				call (callback);
		}

		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityDestroyed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityResumed (Activity activity);
			/// <summary>
			/// PerformStop saves no instance state and nothing in this file calls this, unlike
			/// Android, which saves state and reports it here when an activity stops.
			/// </summary>
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityStarted (Activity activity);
			void OnActivityStopped (Activity activity);
		}
	}

	public abstract class Service : Context
	{
		protected Service ()
		{
		}

		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class Activity : Context
	{
		internal enum State { Initialized, Created, Started, Resumed, Destroyed }

		Window window;

		public Activity ()
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal State LifecycleState { get; private set; }

		internal IMenu OptionsMenu { get; private set; }

		public Window Window => window ??= new Window (this);

		public Intent Intent { get; set; }

		public Application Application => Application.Current;

		public LayoutInflater LayoutInflater => (LayoutInflater) GetSystemService (LayoutInflaterService);

		public virtual MenuInflater MenuInflater => new MenuInflater (this);

		public View CurrentFocus => Window.DecorView.FindFocus ();

		public bool IsFinishing { get; internal set; }

		public bool IsDestroyed => LifecycleState == State.Destroyed;

		protected internal virtual void OnCreate (Bundle savedInstanceState)
		{
			Application?.Dispatch (c => c.OnActivityCreated (this, savedInstanceState));
		}

		protected internal virtual void OnStart ()
		{
			Application?.Dispatch (c => c.OnActivityStarted (this));
		}

		protected internal virtual void OnRestart ()
		{
		}

		protected internal virtual void OnResume ()
		{
			Application?.Dispatch (c => c.OnActivityResumed (this));
		}

		protected internal virtual void OnPause ()
		{
			Application?.Dispatch (c => c.OnActivityPaused (this));
		}

		protected internal virtual void OnStop ()
		{
			Application?.Dispatch (c => c.OnActivityStopped (this));
		}

		protected internal virtual void OnDestroy ()
		{
			Application?.Dispatch (c => c.OnActivityDestroyed (this));
		}

		protected internal virtual void OnNewIntent (Intent intent)
		{
		}

		public virtual void OnBackPressed () => Finish ();

		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;

		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		// Builds the options menu again at once (Android does it before the next frame).
		public virtual void InvalidateOptionsMenu ()
		{
			var menu = new Menu ();
			OptionsMenu = OnCreateOptionsMenu (menu) ? menu : null;
		}

		public virtual void SetContentView (int layoutResID) => Window.SetContentView (LayoutInflater.Inflate (layoutResID, null));

		public virtual void SetContentView (View view) => Window.SetContentView (view);

		public T FindViewById<T> (int id) where T : View => Window.FindViewById<T> (id);

		public virtual void Finish () => ActivityStack.Finish (this);

		internal void PerformCreate (Bundle icicle)
		{
			OnCreate (icicle);
			LifecycleState = State.Created;
		}

		internal void PerformStart ()
		{
			OnStart ();
			LifecycleState = State.Started;
		}

		internal void PerformResume ()
		{
			OnResume ();
			LifecycleState = State.Resumed;
			Window.Attach (true);
		}

		internal void PerformPause ()
		{
			OnPause ();
			LifecycleState = State.Started;
		}

		internal void PerformStop ()
		{
			OnStop ();
			LifecycleState = State.Created;
		}

		internal void PerformDestroy ()
		{
			OnDestroy ();
			LifecycleState = State.Destroyed;
			Window.Attach (false);
		}
	}

	// The activities the app has started, the top one last.
	internal static class ActivityStack
	{
		static readonly List<Activity> stack = new List<Activity> ();

		internal static Activity Top => stack.LastOrDefault ();

		internal static bool AnyResumed => stack.Any (a => a.LifecycleState == Activity.State.Resumed);

		// A start or finish asked for while another runs (from a lifecycle callback) runs after it, as on Android.
		static int busy;
		static readonly Queue<Action> later = new Queue<Action> ();

		internal static Activity Start (Intent intent) => Run (() => StartNow (intent));

		internal static void Finish (Activity activity)
		{
			activity.IsFinishing = true;
			Run (() => {
				FinishNow (activity);
				return null;
			});
		}

		static Activity Run (Func<Activity> step)
		{
			if (busy > 0) {
				later.Enqueue (() => step ());
				return null;
			}
			busy++;
			try {
				var result = step ();
				while (later.Count > 0)
					later.Dequeue () ();
				return result;
			} finally {
				busy--;
			}
		}

		static Activity StartNow (Intent intent)
		{
			if (intent.ComponentType == null && intent.Action == Android.Provider.Settings.ActionAppNotificationSettings) {
				NotificationManager.Instance.ShowSettings (intent.GetStringExtra (Android.Provider.Settings.ExtraAppPackage));
				return null;
			}
			// An intent that names no class throws here. Android instead hands an implicit intent,
			// such as ActionView with a link, to whatever app takes it, or throws
			// ActivityNotFoundException if none does.
			var type = intent.ComponentType ?? throw new InvalidOperationException ("The intent names no activity class.");
			// Only SingleTop is honoured here: an activity declared SingleTask or SingleInstance
			// gets a new instance on each start, where Android would bring an existing one
			// forward.
			var singleTop = intent.Flags.HasFlag (ActivityFlags.SingleTop)
				|| type.GetCustomAttribute<ActivityAttribute> ()?.LaunchMode == LaunchMode.SingleTop;
			if (intent.Flags.HasFlag (ActivityFlags.ClearTop)) {
				var existing = stack.LastOrDefault (a => a.GetType () == type);
				if (existing != null) {
					while (Top != existing)
						FinishNow (Top);
					if (!singleTop)
						FinishNow (existing);
				}
			}
			var top = Top;
			if (top != null && singleTop && top.GetType () == type) {
				if (top.LifecycleState == Activity.State.Resumed)
					top.PerformPause ();
				top.OnNewIntent (intent);
				// The activity's Intent is replaced here, unlike Android, where Intent keeps the
				// first intent unless the activity sets the new one itself in OnNewIntent.
				top.Intent = intent;
				if (top.LifecycleState == Activity.State.Created) {
					top.OnRestart ();
					top.PerformStart ();
				}
				top.PerformResume ();
				return top;
			}
			if (top?.LifecycleState == Activity.State.Resumed)
				top.PerformPause ();
			var activity = (Activity) Activator.CreateInstance (type);
			activity.Intent = intent;
			stack.Add (activity);
			activity.PerformCreate (null);
			activity.PerformStart ();
			activity.PerformResume ();
			if (top != null && top.LifecycleState == Activity.State.Started)
				top.PerformStop ();
			return activity;
		}

		static void FinishNow (Activity activity)
		{
			activity.IsFinishing = true;
			if (!stack.Remove (activity))
				return;
			if (activity.LifecycleState == Activity.State.Resumed)
				activity.PerformPause ();
			var below = Top;
			if (below != null && below.LifecycleState != Activity.State.Resumed && !AnyResumed) {
				if (below.LifecycleState == Activity.State.Created) {
					below.OnRestart ();
					below.PerformStart ();
				}
				below.PerformResume ();
			}
			if (activity.LifecycleState == Activity.State.Started)
				activity.PerformStop ();
			if (activity.LifecycleState != Activity.State.Destroyed)
				activity.PerformDestroy ();
		}
	}

	// How the device stand-in acts as Android's system on the app, under the names of Android's test runner.
	public class Instrumentation : Java.Lang.Object
	{
		public void CallApplicationOnCreate (Application app) => app.OnCreate ();

		/// <summary>
		/// Returns null when another start or finish is running, because the start is then queued
		/// until that one ends. It also returns null for the notification settings intent.
		/// Android's version waits for the new activity and returns it.
		/// </summary>
		public Activity StartActivitySync (Intent intent) => ActivityStack.Start (intent);

		public void CallActivityOnPause (Activity activity) => activity.PerformPause ();

		public void CallActivityOnStop (Activity activity) => activity.PerformStop ();

		public void CallActivityOnRestart (Activity activity)
		{
			activity.OnRestart ();
			activity.PerformStart ();
		}

		public void CallActivityOnResume (Activity activity) => activity.PerformResume ();

		// Picks an item of the activity's options menu, building the menu first if it has not been built; an id the
		// menu does not hold picks nothing (FindItem would make it in a menu without a file).
		public bool InvokeMenuActionSync (Activity targetActivity, int id, int flag)
		{
			if (targetActivity.OptionsMenu == null)
				targetActivity.InvalidateOptionsMenu ();
			var menu = targetActivity.OptionsMenu;
			var item = Enumerable.Range (0, menu?.Size () ?? 0).Select (i => menu.GetItem (i)).FirstOrDefault (m => m.ItemId == id);
			return item != null && targetActivity.OnOptionsItemSelected (item);
		}
	}

	public class ActivityManager : Java.Lang.Object
	{
		readonly Context context;

		internal ActivityManager (Context context)
		{
			this.context = context;
		}

		// The app runs as one process named after its package; it is in the foreground while an activity is resumed.
		public IList<RunningAppProcessInfo> RunningAppProcesses => new List<RunningAppProcessInfo> {
			new RunningAppProcessInfo {
				ProcessName = context.PackageName,
				Importance = ActivityStack.AnyResumed ? Importance.Foreground : Importance.Cached,
			}
		};

		public class RunningAppProcessInfo : Java.Lang.Object
		{
			public Importance Importance { get; set; }

			public string ProcessName { get; set; }
		}
	}

	public class Notification : Java.Lang.Object
	{
		public Bundle Extras { get; set; } = new Bundle ();

		public PendingIntent ContentIntent { get; set; }

		public NotificationFlags Flags { get; set; }

		public int Icon { get; set; }
	}

	// Keeps the notifications shown in the tray; a device stand-in reads and taps them.
	public class NotificationManager : Java.Lang.Object
	{
		internal static readonly NotificationManager Instance = new NotificationManager ();
		readonly SortedDictionary<int, Notification> active = new SortedDictionary<int, Notification> ();

		NotificationManager ()
		{
		}

		public static NotificationManager FromContext (Context context) => Instance;

		public void Notify (int id, Notification notification) => active [id] = notification;

		public void Cancel (int id) => active.Remove (id);

		public StatusBarNotification [] GetActiveNotifications () => active.Select (e => new StatusBarNotification (e.Key, e.Value)).ToArray ();

		// The device runs Android 11 (no notification permission). The app's notifications are on unless the device
		// starts with TORRARIA_DEVICE_NOTIFICATIONS=off; the system's notification settings screen for the app
		// (ACTION_APP_NOTIFICATION_SETTINGS) asks the device's user through SettingsSource, whose yes turns them on.
		bool enabled = Environment.GetEnvironmentVariable ("TORRARIA_DEVICE_NOTIFICATIONS") != "off";

		public bool AreNotificationsEnabled () => enabled;

		public static Func<string, System.Threading.Tasks.Task<bool>> SettingsSource { get; set; }

		internal void ShowSettings (string package)
		{
			// A no leaves the setting as it was: nothing here turns notifications off, unlike the
			// real settings screen, where the user can.
			SettingsSource?.Invoke (package)?.ContinueWith (answer => enabled |= answer.Result,
				System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion);
		}
	}

	public sealed class PendingIntent : Java.Lang.Object
	{
		readonly Context context;
		readonly Intent intent;
		readonly PendingIntentFlags flags;
		bool canceled;

		PendingIntent (Context context, Intent intent, PendingIntentFlags flags)
		{
			this.context = context;
			this.intent = intent;
			this.flags = flags;
		}

		/// <summary>
		/// The request code and the UpdateCurrent and Immutable flags are ignored, and each call
		/// makes a separate PendingIntent. On Android, the same request code with a matching intent
		/// gives back the one pending intent, and UpdateCurrent replaces its extras.
		/// </summary>
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, intent, flags);

		// Starts the activity; a one-shot intent can be sent once.
		public void Send ()
		{
			if (canceled)
				throw new CanceledException ();
			canceled = flags.HasFlag (PendingIntentFlags.OneShot);
			context.StartActivity (intent);
		}

		public class CanceledException : Android.Util.AndroidException
		{
		}
	}

	public interface IDialogInterface : IJavaObject
	{
		void Dismiss ();
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		public Dialog (Context context)
		{
			Context = context;
			Window = new Window (context);
		}

		public Context Context { get; }

		public Window Window { get; }

		public bool IsShowing { get; private set; }

		public void SetContentView (View view) => Window.SetContentView (view);

		public virtual void Show ()
		{
			IsShowing = true;
			Window.Attach (true);
		}

		public virtual void Dismiss ()
		{
			IsShowing = false;
			Window.Attach (false);
		}
	}

	// The month counts from 0, as on Android.
	public class DatePickerDialog : Dialog
	{
		public DatePickerDialog (Context context) : base (context)
		{
			DatePicker = new DatePicker (context);
			SetContentView (DatePicker);
		}

		public DatePickerDialog (Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : this (context)
		{
			DateSet += callBack;
			DatePicker.UpdateDate (year, monthOfYear, dayOfMonth);
		}

		public event EventHandler<DateSetEventArgs> DateSet;

		public DatePicker DatePicker { get; }

		public void UpdateDate (int year, int month, int dayOfMonth) => DatePicker.UpdateDate (year, month, dayOfMonth);

		public void UpdateDate (DateTime date) => UpdateDate (date.Year, date.Month - 1, date.Day);

		// The dialog's buttons: the positive one sets the picked date and closes the dialog.
		public void OnClick (IDialogInterface dialog, int which)
		{
			if (which == (int) DialogButtonType.Positive)
				DateSet?.Invoke (this, new DateSetEventArgs (DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
			Dismiss ();
		}

		public class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs (int year, int month, int dayOfMonth)
			{
				Year = year;
				Month = month;
				DayOfMonth = dayOfMonth;
			}

			public int Year { get; }

			public int Month { get; }

			public int DayOfMonth { get; }

			public DateTime Date => new DateTime (Year, Month + 1, DayOfMonth);
		}
	}
}

namespace Android.Service.Notification
{
	public class StatusBarNotification : Java.Lang.Object
	{
		public StatusBarNotification (int id, Android.App.Notification notification)
		{
			Id = id;
			Notification = notification;
		}

		public int Id { get; }

		public Android.App.Notification Notification { get; }
	}
}
