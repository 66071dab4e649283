/*
 * Activity extension methods that show and hide the soft keyboard and check whether the app's
 * process runs in the foreground. Each method catches and discards every exception, so a failure
 * shows only as no effect or, for the foreground check, as false.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using System;

namespace Torraria.Droid.Extensions
{
    public static class ActivityExtensions
    {
        /// <summary>
        /// Focuses the view, then asks the input method manager to show the keyboard for it.
        /// Nothing happens when the activity or the view is null.
        /// </summary>
        public static void ShowKeyboard(this Activity activity, View pView)
        {
            try
            {
                if (activity == null || pView == null)
                {
                    return;
                }

                pView.RequestFocus();

                var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                inputMethodManager.ShowSoftInput(pView, ShowFlags.Forced);
                inputMethodManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hides the keyboard through the window token of the given view, or of the activity's
        /// focused view when none is given. With neither view, nothing happens.
        /// </summary>
        public static void HideKeyboard(this Activity activity, View pView)
        {
            try
            {
                if (activity == null)
                {
                    return;
                }

                pView ??= activity.CurrentFocus;

                if (pView == null)
                {
                    return;
                }

                var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(pView.WindowToken, 0);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Scans the running app processes for one whose name equals the activity's package name
        /// and whose importance is Foreground. A null process list or any exception gives false.
        /// </summary>
        public static bool IsAppOnForeground(this Activity activity)
        {
            try
            {
                var activityManager = ((ActivityManager)activity.GetSystemService(Context.ActivityService));
                var runningAppProcessInfoList = activityManager.RunningAppProcesses;

                if (runningAppProcessInfoList == null)
                {
                    return false;
                }

                string appPackageName = activity.PackageName;

                foreach (var runningAppProcessInfo in runningAppProcessInfoList)
                {
                    // Only a process named exactly like the package counts: "pkg" matches, but
                    // "pkg:remote" does not.
                    if (runningAppProcessInfo.Importance == Importance.Foreground && runningAppProcessInfo.ProcessName.Equals(appPackageName))
                    {
                        // App in the foreground.
                        return true;
                    }
                }

                // App in the background.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
