// The device's part of the Android host stand-in (stubs/Android): a console in place of a phone. It starts the app
// as Android does (the [Application] class of Torraria.Droid, then the activity marked MainLauncher, through the
// stand-in's Instrumentation), prints the screen as text (see Screen.cs) and then reads one action a line from
// standard input, acting on the views as a finger would and printing the screen again once the app is idle:
//   tap <id>[#n]           tap a view (or a bottom-bar / toolbar / options menu item) by its Resource.Id name; #n: the
//                          n-th view with that id on the screen (0-based, as printed; without it, the last)
//   hold <id>[#n]          long-press a view; hold <list> <index>: long-press an item of a list
//   type <id> <text>       type text into a field (replacing what it holds); on a date field or a date picker, pick that
//                          date (yyyy-mm-dd)
//   submit <id>            the keyboard's action key (done/search) on a field
//   pick <id> <index>      pick an item of a list, a page of a pager, a tab or a bottom-bar item
//   pull <id>              pull a swipe-refresh list down
//   answer <ok|cancel|index|text...>   answer the open dialog (alert, confirm, prompt, action sheet); bare: empty text
//   back                   the back key (on a browser page the app opened: back to the app)
//   wait [seconds]         let async work finish (at least that long)
//   open <url>             open a link: a VIEW intent to the app's activity that takes the link's scheme
//   photo [file]           the camera and the gallery give this image file (none: the user cancels them)
//   token, push, home, tray, fix, maptap, marker, scroll, toast: what reaches the app from outside its screens (DeviceEvents.cs)
// Lines starting with # are comments. It ends at the end of the input. The app's own console output goes to
// standard error, so standard output holds only the screens. Nothing of the app's logic is here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Tabs;
using MvvmCross.Platforms.Android.Presenters;
using Xamarin.Essentials;
using SearchView = AndroidX.AppCompat.Widget.SearchView;

namespace Torraria.Device
{
    public static partial class Program
    {
        private sealed class OpenDialog
        {
            public object Config;
            public TaskCompletionSource<object> Answer = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        private static readonly List<OpenDialog> Dialogs = new List<OpenDialog>();
        private static readonly List<string> Events = new List<string>();
        private static readonly Instrumentation Instrumentation = new Instrumentation();
        private static int _httpInFlight;
        private static long _lastChange;
        private static Type[] _appTypes;
        private static int _eventsShown;
        private static volatile bool _browserShown;
        private static Android.App.Activity _background;
        private static readonly MvvmCross.Platforms.Android.Core.MvxAndroidMainThreadDispatcher MainThread = new MvvmCross.Platforms.Android.Core.MvxAndroidMainThreadDispatcher();

        public static int Main()
        {
            var screenOut = Console.Out;
            Console.SetOut(Console.Error);

            var app = Assembly.Load("Torraria.Droid");
            var types = _appTypes = app.GetTypes();
            var applicationType = types.SingleOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null && typeof(Application).IsAssignableFrom(t));
            var launcherType = types.SingleOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (applicationType == null || launcherType == null)
            {
                Console.Error.WriteLine("Torraria.Droid has no [Application] class or no [Activity(MainLauncher = true)].");
                return 2;
            }

            Screen.LoadIds(app);
            Watch();
            Run(screenOut, "(start)", () =>
            {
                var ctor = applicationType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
                var application = (Application)(ctor != null
                    ? ctor.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer })
                    : Activator.CreateInstance(applicationType, true));
                Instrumentation.CallApplicationOnCreate(application);
                Instrumentation.StartActivitySync(new Intent(application, launcherType));
                FirstToken();   // DeviceEvents.cs
                return null;
            }, TimeSpan.Zero, TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(30));

            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                var verb = parts[0].ToLowerInvariant();
                var wait = verb == "wait";
                var least = TimeSpan.FromSeconds(wait && parts.Length > 1 && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var s) ? s : 0);
                Run(screenOut, line, () => Act(verb, parts.Skip(1).ToArray(), line), least, least + TimeSpan.FromSeconds(wait ? 10 : 3), least + TimeSpan.FromSeconds(wait ? 30 : 10));
            }

            screenOut.Flush();
            Environment.Exit(0);
            return 0;
        }

        /// <summary>Does one action on the main thread, waits until the app is idle and prints the screen.</summary>
        private static void Run(TextWriter output, string line, Func<string> action, TimeSpan least, TimeSpan settle, TimeSpan most)
        {
            string problem = null;
            try
            {
                MainThread.ExecuteOnMainThreadAsync(() => problem = action(), false).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                problem = $"the app failed: {ex.GetBaseException().GetType().Name}: {ex.GetBaseException().Message}";
                Console.Error.WriteLine(ex);
            }

            var screen = WaitUntilIdle(least, settle, most);
            output.WriteLine($"> {line}");
            if (problem != null) output.WriteLine($"! {problem}");
            output.Write(screen);
            output.WriteLine();
            output.Flush();
            lock (Events) Events.RemoveRange(0, Math.Min(_eventsShown, Events.Count));
        }

        /// <summary>
        /// Idle: for 300 ms no change on the screen, no loading indicator, and (until settle: work that never ends,
        /// such as polling, is waited for no longer) no request on the network and no background work.
        /// </summary>
        private static string WaitUntilIdle(TimeSpan least, TimeSpan settle, TimeSpan most)
        {
            var clock = Stopwatch.StartNew();
            var last = Read().ToString();
            var stableSince = clock.Elapsed;
            while (clock.Elapsed < most)
            {
                Thread.Sleep(50);
                var now = Read().ToString();
                var working = Volatile.Read(ref _httpInFlight) > 0 || BusyWorkers() > 0 || Stopwatch.GetTimestamp() - Interlocked.Read(ref _lastChange) < Stopwatch.Frequency * 3 / 10;
                var busy = UserDialogs.IsLoading || (working && clock.Elapsed < settle);
                if (now != last || busy)
                {
                    last = now;
                    stableSince = clock.Elapsed;
                }
                else if (clock.Elapsed >= least && clock.Elapsed - stableSince >= TimeSpan.FromMilliseconds(300))
                {
                    break;
                }
            }

            return Read().ToString();
        }

        /// <summary>Thread-pool threads running work now (the app's background work; this program runs none).</summary>
        private static int BusyWorkers()
        {
            ThreadPool.GetMaxThreads(out var max, out _);
            ThreadPool.GetAvailableThreads(out var available, out _);
            return max - available;
        }

        /// <summary>The screen now; a view the app changes off the UI thread while it is read means reading again.</summary>
        private static Screen Read()
        {
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    return ReadOnce();
                }
                catch (InvalidOperationException) when (attempt < 5)
                {
                    Thread.Sleep(20);
                }
            }
        }

        private static Screen ReadOnce()
        {
            var notes = new List<string>();
            lock (Dialogs) notes.AddRange(Dialogs.Select(d => Describe(d.Config)));
            if (UserDialogs.IsLoading) notes.Add($"... Loading {Screen.Quote(UserDialogs.LoadingTitle ?? "")}");
            lock (Events)
            {
                notes.AddRange(Events);
                _eventsShown = Events.Count;
            }

            lock (MvxAndroidViewPresenter.UiLock) return Screen.Read(MvxAndroidViewPresenter.Current, notes);
        }

        /// <summary>Catches what the app puts up outside its views, and the requests it sends out to the network.</summary>
        private static void Watch()
        {
            UserDialogs.AnswerSource = config =>
            {
                var dialog = new OpenDialog { Config = config };
                lock (Dialogs) Dialogs.Add(dialog);
                Changed();
                return dialog.Answer.Task;
            };
            UserDialogs.Showing += shown =>
            {
                if (shown.Kind == "Toast") Note($"Toast: {Screen.Quote(shown.Message ?? "")}{((shown.Config as ToastConfig)?.Action?.Text is string act ? " [" + act + "]" : "")}");
                Changed();
            };
            NotificationManager.SettingsSource = package =>
            {
                var dialog = new OpenDialog { Config = $"Settings \"Notifications of {package}\": off [answer ok \"Turn on\" | cancel]" };
                lock (Dialogs) Dialogs.Add(dialog);
                Changed();
                return dialog.Answer.Task.ContinueWith(answer => answer.Result is true);
            };
            DeviceRequests.Requested += request =>
            {
                Note($"{request.Kind}: {Screen.Quote(request.Text ?? "")}{(request.Detail == null ? "" : " (" + request.Detail + ")")}");
                if (request.Kind == "Browser") foreach (var link in PageLinks(request.Text)) Note($"  link: {link}");
                if (request.Kind == "Browser")
                {
                    // The page opens in the browser app, in front of the app: its activity pauses and stops once the main thread is free.
                    _browserShown = true;
                    ThreadPool.QueueUserWorkItem(_ => MainThread.ExecuteOnMainThreadAsync(ToBackground));
                }

                Changed();
            };
            DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                    listener.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
                    {
                        if (e.Key == "System.Net.Http.HttpRequestOut.Start") Interlocked.Increment(ref _httpInFlight);
                        else if (e.Key == "System.Net.Http.HttpRequestOut.Stop") Interlocked.Decrement(ref _httpInFlight);
                    }));
            }));
        }

        /// <summary>The links of a page the browser opened (fetched when it is a web page), for `open` to follow.</summary>
        private static IEnumerable<string> PageLinks(string url)
        {
            if (url == null || !url.StartsWith("http")) return Array.Empty<string>();
            try
            {
                using var http = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(5) };
                var page = Task.Run(() => http.GetStringAsync(url)).GetAwaiter().GetResult();
                return System.Text.RegularExpressions.Regex.Matches(page, "href=\"([^\"]+)\"").Select(m => System.Net.WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();
            }
            catch (Exception)
            {
                return Array.Empty<string>();
            }
        }

        /// <summary>Adds what the app showed or asked for; the same one again counts up (x2, x3...).</summary>
        private static void Note(string text)
        {
            lock (Events)
            {
                var last = Events.Count - 1;
                if (last >= 0 && (Events[last] == text || Events[last].StartsWith(text + " (x")))
                    Events[last] = $"{text} (x{(Events[last] == text ? 2 : int.Parse(Events[last].Substring(text.Length + 3).TrimEnd(')')) + 1)})";
                else
                    Events.Add(text);
            }
        }

        private static void Changed() => Interlocked.Exchange(ref _lastChange, Stopwatch.GetTimestamp());

        private static string Describe(object config) => config switch
        {
            AlertConfig a => $"!! Alert {Screen.Quote(a.Title ?? "")}: {Screen.Quote(a.Message ?? "")} [answer ok {Screen.Quote(a.OkText ?? "OK")}]",
            ConfirmConfig c => $"!! Confirm {Screen.Quote(c.Title ?? "")}: {Screen.Quote(c.Message ?? "")} [answer ok {Screen.Quote(c.OkText ?? "OK")} | cancel {Screen.Quote(c.CancelText ?? "Cancel")}]",
            PromptConfig p => $"!! Prompt {Screen.Quote(p.Title ?? "")}: {Screen.Quote(p.Message ?? "")} hint={Screen.Quote(p.Placeholder ?? "")} [answer <text> | cancel]",
            ActionSheetConfig s => $"!! ActionSheet {Screen.Quote(s.Title ?? "")}:{string.Concat(s.Buttons.Select((b, i) => $" [{i}] {Screen.Quote(b)}"))}"
                + $"{(s.Destructive == null ? "" : " [destructive] " + Screen.Quote(s.Destructive))}{(s.Cancel == null ? "" : " [cancel] " + Screen.Quote(s.Cancel))}",
            string systemScreen => $"!! {systemScreen}",
            _ => $"!! {config?.GetType().Name}",
        };

        /// <summary>Does the action on the current screen; answers what went wrong, or null.</summary>
        private static string Act(string verb, string[] args, string line)
        {
            var presenter = MvxAndroidViewPresenter.Current;
            var screen = Read();
            var name = args.Length > 0 ? args[0] : null;
            // The browser page the app opened, or the home screen, stays in front through what comes from outside the app; back,
            // a link or tray entry into the app, or an action on the app's screen (the user goes back to it) leaves it.
            var outside = verb is "wait" or "token" or "push" or "fix" or "photo";
            var browser = _browserShown && !outside;
            if (!outside) _browserShown = false;
            if (!outside && !(verb is "back" or "home" or "open" or "tray")) ToForeground();
            switch (verb)
            {
                case "wait":
                    return null;
                case "back":
                    if (TakeDialog() is OpenDialog open)
                    {
                        Answer(open, "cancel");
                        return null;
                    }

                    if (browser)
                    {
                        ToForeground();
                        return null;
                    }

                    return presenter == null || !presenter.GoBack() ? "nothing to go back from" : null;
                case "photo":
                    // The camera and the gallery give this image file from now on; "photo" alone: the user cancels them.
                    var photo = name == null ? null : Path.GetFullPath(line.Substring(line.IndexOf(' ') + 1).Trim());
                    Plugin.Media.CrossMedia.CameraSource = _ => Task.FromResult(photo);
                    Plugin.Media.CrossMedia.GallerySource = _ => Task.FromResult(photo);
                    return photo == null || File.Exists(photo) ? null : $"no file {photo}";
                case "answer":
                    var dialog = TakeDialog();
                    if (dialog == null) return "no dialog is open";
                    Answer(dialog, line.Substring(verb.Length).Trim());
                    return null;
                case "token": case "push": case "home": case "tray": case "fix": case "maptap": case "marker": case "scroll": case "toast":
                    return ActOutside(verb, line.Substring(verb.Length).Trim());   // DeviceEvents.cs
            }

            lock (Dialogs)
                if (Dialogs.Count > 0) return "a dialog is open: answer it (or back) first";
            if (name == null) return $"{verb} needs a view id";
            var hash = name.IndexOf('#');
            var nth = hash < 0 ? -1 : int.TryParse(name.Substring(hash + 1), out var n) && n >= 0 ? n : int.MaxValue;
            if (hash >= 0) name = name.Substring(0, hash);
            var id = Screen.IdOf(name) ?? (int.TryParse(name.Replace("0x", ""), NumberStyles.HexNumber, null, out var hex) ? hex : 0);
            var same = screen.Views.Where(v => v.Id == id && id != 0).ToList();
            var view = nth < 0 ? same.LastOrDefault() : same.ElementAtOrDefault(nth);
            var menuItem = screen.MenuItems.LastOrDefault(m => m.Item.ItemId == id && id != 0);
            switch (verb)
            {
                case "tap":
                    if (menuItem.Owner is BottomNavigationView bar)
                    {
                        bar.SelectedItemId = id;
                        return null;
                    }

                    if (view == null || menuItem.Owner != null)
                        // A shown menu item is tapped even when its handler returns false (Android goes on dispatching it).
                        return presenter?.CurrentActivity is Android.App.Activity activity && id != 0 && Instrumentation.InvokeMenuActionSync(activity, id, 0) || menuItem.Owner != null
                            ? null : $"no view or menu item {name} on the screen";
                    if (view.Visibility != ViewStates.Visible || !view.Enabled) return $"{name} is not tappable (hidden or disabled)";
                    // As Android's touch dispatch: a view that takes no tap passes it to the nearest ancestor that does.
                    for (View target = view; target != null; target = target.Parent)
                        if (target.PerformClick()) return null;
                    return $"{name} did nothing (no tap handler)";
                case "hold":
                    if (view is RecyclerView heldList && args.Length > 1)
                        return int.TryParse(args[1], out var held) && heldList.GetChildAt(held) is View cell
                            ? cell.PerformLongClick() ? null : $"item {held} of {name} did nothing (no long-press handler)"
                            : $"{name} has no item {args[1]}";
                    if (view == null) return $"no view {name} on the screen";
                    return view.PerformLongClick() ? null : $"{name} did nothing (no long-press handler)";
                case "open":
                    var url = line.Substring(line.IndexOf(' ') + 1).Trim();
                    var scheme = url.Split(':')[0];
                    var opener = _appTypes.FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>()
                        .Any(f => f.Actions.Contains(Intent.ActionView) && string.Equals(f.DataScheme, scheme, StringComparison.OrdinalIgnoreCase)));
                    if (opener == null) return $"no activity of the app opens {scheme} links";
                    Instrumentation.StartActivitySync(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url), Application.Context, opener));
                    _background = null;
                    return null;
                case "type":
                    var text = args.Length > 1 ? args[1] : "";
                    if (view != null && DateDialogOf(view) is DatePickerDialog picker)
                    {
                        // A date field opens its date picker dialog: the date is picked there and OK pressed.
                        if (!DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)) return "a date field takes a date (yyyy-mm-dd)";
                        view.PerformClick();
                        picker.UpdateDate(date);
                        picker.OnClick(picker, (int)DialogButtonType.Positive);
                        return null;
                    }

                    switch (view)
                    {
                        case null:
                            return $"no view {name} on the screen";
                        case SearchView search:
                            search.SetQuery(text, false);
                            return null;
                        case DatePicker datePicker:
                            if (!DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day)) return "a date picker takes a date (yyyy-mm-dd)";
                            datePicker.UpdateDate(day.Year, day.Month - 1, day.Day);
                            return null;
                        case TextView field:
                            field.RequestFocus();
                            field.Text = text;
                            return null;
                    }

                    var property = view.GetType().GetProperty("Text", typeof(string));
                    if (property?.CanWrite != true) return $"{name} takes no text";
                    property.SetValue(view, text);
                    return null;
                case "submit":
                    if (view is SearchView searchView) searchView.SetQuery(searchView.Query, true);
                    else if (view is TextView editor) editor.OnEditorAction(editor.ImeOptions == ImeAction.Unspecified ? ImeAction.Done : editor.ImeOptions);
                    else return $"no field {name} on the screen";
                    return null;
                case "pull":
                    if (!(view is SwipeRefreshLayout refresh)) return $"no pull-to-refresh list {name} on the screen";
                    refresh.PerformRefresh();
                    return null;
                case "pick":
                    if (args.Length < 2 || !int.TryParse(args[1].Split(' ')[0], out var index) || index < 0) return "pick needs a view id and an index";
                    switch (view)
                    {
                        case RecyclerView list:
                            if (index >= (list.GetAdapter()?.ItemCount ?? 0)) return $"{name} has no item {index}";
                            return list.GetChildAt(index)?.PerformClick() == true ? null : $"item {index} of {name} did nothing (no tap handler)";
                        case ViewPager pager:
                            if (index >= (pager.Adapter?.Count ?? 0)) return $"{name} has no page {index}";
                            pager.SetCurrentItem(index, true);
                            return null;
                        case TabLayout tabs:
                            if (tabs.GetTabAt(index) is TabLayout.Tab tab) tab.Select();
                            else return $"{name} has no tab {index}";
                            return null;
                        case BottomNavigationView bottomBar:
                            if (index >= bottomBar.Menu.Size()) return $"{name} has no item {index}";
                            bottomBar.SelectedItemId = bottomBar.Menu.GetItem(index).ItemId;
                            return null;
                        default:
                            return $"no list, pager or tabs {name} on the screen";
                    }

                default:
                    return $"unknown action {verb} (tap, hold, type, submit, pick, pull, answer, back, wait, open)";
            }
        }

        /// <summary>The app goes behind the home screen or another app: its shown activity pauses and stops.</summary>
        private static void ToBackground()
        {
            if (_background != null || !(MvxAndroidViewPresenter.Current?.CurrentActivity is Android.App.Activity shown)) return;
            Instrumentation.CallActivityOnPause(shown);
            Instrumentation.CallActivityOnStop(shown);
            _background = shown;
        }

        /// <summary>The user goes back to the app: the activity sent to the background starts and resumes again.</summary>
        private static void ToForeground()
        {
            var shown = _background;
            _background = null;
            if (shown == null || shown.IsDestroyed) return;
            Instrumentation.CallActivityOnRestart(shown);
            Instrumentation.CallActivityOnResume(shown);
        }

        private static DatePickerDialog DateDialogOf(View view)
            => view.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => typeof(DatePickerDialog).IsAssignableFrom(p.PropertyType) && p.GetIndexParameters().Length == 0)
                .Select(p => p.GetValue(view) as DatePickerDialog).FirstOrDefault(d => d != null);

        private static OpenDialog TakeDialog()
        {
            lock (Dialogs)
            {
                var dialog = Dialogs.LastOrDefault();
                if (dialog != null) Dialogs.Remove(dialog);
                return dialog;
            }
        }

        /// <summary>The answer in the form the dialog gives it back (see stubs/Acr.UserDialogs).</summary>
        private static void Answer(OpenDialog dialog, string answer)
        {
            var cancel = string.Equals(answer, "cancel", StringComparison.OrdinalIgnoreCase);
            object result = dialog.Config switch
            {
                ConfirmConfig _ => !cancel && answer.ToLowerInvariant() is "ok" or "yes" or "true",
                string _ => !cancel && answer.ToLowerInvariant() is "ok" or "yes" or "true",
                PromptConfig _ => new PromptResult(!cancel, cancel ? "" : answer),
                ActionSheetConfig s => cancel ? s.Cancel
                    : int.TryParse(answer, out var i) && i >= 0 && i < s.Buttons.Count ? s.Buttons[i]
                    : string.Equals(answer, "destructive", StringComparison.OrdinalIgnoreCase) ? s.Destructive
                    : s.Buttons.FirstOrDefault(b => string.Equals(b, answer, StringComparison.OrdinalIgnoreCase)) ?? answer,
                _ => null,
            };
            dialog.Answer.TrySetResult(result);
            Changed();
        }

        private sealed class Observer<T> : IObserver<T>
        {
            private readonly Action<T> _next;

            public Observer(Action<T> next) => _next = next;

            public void OnNext(T value) => _next(value);

            public void OnError(Exception error)
            {
            }

            public void OnCompleted()
            {
            }
        }
    }
}
