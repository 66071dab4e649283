// Stand-in for MvvmCross.Platforms.Android.Presenters (not served here): the presentation attributes and the Android
// view presenter. The presenter finds the view of a view model (the Mvx activity, fragment or dialog fragment in the
// view assemblies whose generic argument names it), makes it with the view model and shows it the Android way: an
// activity through an intent, a fragment by replacing the content of its frame in its host activity (starting the host
// first when it is not the current activity; with AddToBackStack the fragment goes on the back stack), a dialog
// fragment by showing it on its host. Close(viewModel) pops or removes the fragment, dismisses the dialog or finishes
// the activity. Android runs the lifecycles; a fragment for a host that is still being created waits for its OnStart.
// Work asked for while the presenter is busy (from a lifecycle callback) runs after the current work, in order.
//
// For a device stand-in: Current is the presenter; CurrentActivity, Fragments/FragmentsInFrame, OpenDialogs,
// VisibleFragments and CurrentViewModel tell what is on screen; GoBack() is the back key; Changed is raised when the
// screen may have changed. Hold UiLock (the main-thread lock, which bindings also take) while reading or acting.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using AndroidX.Fragment.App;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MvxActivityPresentationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class MvxFragmentPresentationAttribute : Attribute
    {
        public MvxFragmentPresentationAttribute(Type activityHostViewModelType = null, int fragmentContentId = global::Android.Resource.Id.Content, bool addToBackStack = false)
        {
            ActivityHostViewModelType = activityHostViewModelType;
            FragmentContentId = fragmentContentId;
            AddToBackStack = addToBackStack;
        }

        /// <summary>The view model of the activity the fragment goes into; null for the current activity.</summary>
        public Type ActivityHostViewModelType { get; set; }
        public int FragmentContentId { get; set; }
        public bool AddToBackStack { get; set; }
        public int EnterAnimation { get; set; } = int.MinValue;
        public int ExitAnimation { get; set; } = int.MinValue;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class MvxDialogFragmentPresentationAttribute : Attribute
    {
        public Type ActivityHostViewModelType { get; set; }
    }
}

namespace MvvmCross.Platforms.Android.Presenters
{
    public interface IMvxAndroidViewPresenter : IMvxViewPresenter
    {
    }

    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        private const string LaunchKey = "MvxLaunchedViewModel";

        private sealed class Pending
        {
            public MvxActivity Activity;
            public Type HostViewModelType;
            public Action<MvxActivity> Show;
        }

        private sealed class Shown
        {
            public MvxActivity Activity;
            public int FrameId;
            public Fragment Fragment;
            public string Tag;
        }

        private readonly IReadOnlyList<Assembly> _viewAssemblies;
        private readonly Context _applicationContext;
        private readonly Dictionary<string, IMvxViewModel> _launching = new Dictionary<string, IMvxViewModel>();
        private readonly List<MvxActivity> _activities = new List<MvxActivity>();
        private readonly List<Pending> _pending = new List<Pending>();
        private readonly HashSet<Type> _hostsStarting = new HashSet<Type>();
        private readonly List<Shown> _shown = new List<Shown>();
        private readonly Queue<Action> _work = new Queue<Action>();
        private Dictionary<Type, Type> _viewsByViewModel;
        private bool _draining;
        private int _nextTag;

        public MvxAndroidViewPresenter(IEnumerable<Assembly> viewAssemblies, Context applicationContext = null)
        {
            _viewAssemblies = viewAssemblies.Distinct().ToList();
            _applicationContext = applicationContext;
            Current = this;
        }

        /// <summary>The presenter of the running app (the last one made).</summary>
        public static MvxAndroidViewPresenter Current { get; private set; }

        /// <summary>The main-thread lock: hold it while reading the screen or acting on views.</summary>
        public static object UiLock => MvxAndroidMainThreadDispatcher.MainThreadLock;

        /// <summary>Raised when the screen may have changed (a view shown, closed, resumed or destroyed).</summary>
        public event EventHandler Changed;

        /// <summary>The activity on top (the last one created that is not finishing).</summary>
        public MvxActivity CurrentActivity
        {
            get
            {
                lock (UiLock) return TopActivity();
            }
        }

        /// <summary>The live Mvx activities, the bottom one first.</summary>
        public IReadOnlyList<MvxActivity> Activities
        {
            get
            {
                lock (UiLock) return _activities.ToList();
            }
        }

        /// <summary>The fragment shown in each frame of the activity (the current one by default), by frame id.</summary>
        public IReadOnlyDictionary<int, Fragment> Fragments(Activity activity = null)
        {
            lock (UiLock)
            {
                var manager = (activity ?? TopActivity()) is FragmentActivity host ? host.SupportFragmentManager : null;
                return manager == null
                    ? new Dictionary<int, Fragment>()
                    : manager.Fragments.Where(f => !(f is DialogFragment) && f.Id != 0).GroupBy(f => f.Id).ToDictionary(g => g.Key, g => g.Last());
            }
        }

        /// <summary>The fragments the presenter put into a frame that are still there or on the back stack, the shown one last.</summary>
        public IReadOnlyList<Fragment> FragmentsInFrame(int frameId, Activity activity = null)
        {
            lock (UiLock)
            {
                var host = activity ?? TopActivity();
                return _shown.Where(s => s.Activity == host && s.FrameId == frameId && IsAlive(s)).Select(s => s.Fragment)
                    .OrderBy(f => f.IsAdded ? 1 : 0).ToList();
            }
        }

        /// <summary>The dialog fragments open on the activity (the current one by default), the top one last.</summary>
        public IReadOnlyList<DialogFragment> OpenDialogs(Activity activity = null)
        {
            lock (UiLock)
            {
                return (activity ?? TopActivity()) is FragmentActivity host
                    ? host.SupportFragmentManager.Fragments.OfType<DialogFragment>().ToList()
                    : new List<DialogFragment>();
            }
        }

        /// <summary>The resumed fragments of the current activity with the visible pages of their child fragments, outer ones first.</summary>
        public IReadOnlyList<Fragment> VisibleFragments
        {
            get
            {
                lock (UiLock)
                {
                    var result = new List<Fragment>();
                    void Add(IEnumerable<Fragment> fragments)
                    {
                        foreach (var fragment in fragments.Where(f => !(f is DialogFragment) && f.IsResumed && f.UserVisibleHint))
                        {
                            result.Add(fragment);
                            Add(fragment.ChildFragmentManager.Fragments);
                        }
                    }

                    Add(Fragments().Values);
                    return result;
                }
            }
        }

        /// <summary>The view model on top: the top dialog's, else the last fragment shown that is visible, else the activity's.</summary>
        public IMvxViewModel CurrentViewModel
        {
            get
            {
                lock (UiLock)
                {
                    var activity = TopActivity();
                    if (activity == null) return null;
                    if (OpenDialogs(activity).LastOrDefault() is IMvxAndroidView dialog) return dialog.ViewModel;
                    var shown = Fragments(activity).Values.ToList();
                    var last = _shown.LastOrDefault(s => s.Activity == activity && shown.Contains(s.Fragment))?.Fragment ?? shown.LastOrDefault();
                    return (last as IMvxAndroidView)?.ViewModel ?? activity.ViewModel;
                }
            }
        }

        public Task<bool> Show(MvxViewModelRequest request) => Run(() => ShowNow(request));

        public Task<bool> Close(IMvxViewModel viewModel) => Run(() => CloseNow(viewModel));

        /// <summary>The back key: cancels the top dialog, else lets the current activity handle it (pop its back stack or finish).</summary>
        public bool GoBack()
        {
            var task = Run(() =>
            {
                var activity = TopActivity();
                if (activity == null) return false;
                var dialog = OpenDialogs(activity).LastOrDefault();
                if (dialog != null)
                {
                    if (dialog.Cancelable) dialog.Dismiss();
                    return true;
                }

                activity.OnBackPressed();
                return true;
            });
            return !task.IsCompleted || task.GetAwaiter().GetResult();
        }

        /// <summary>The view type that shows a view model type, or null.</summary>
        public Type ViewTypeFor(Type viewModelType)
        {
            lock (UiLock)
            {
                _viewsByViewModel ??= FindViews();
                return viewModelType != null && _viewsByViewModel.TryGetValue(viewModelType, out var view) ? view : null;
            }
        }

        internal void NotifyChanged()
        {
            if (!_draining || !System.Threading.Monitor.IsEntered(UiLock)) Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void OnActivityCreated(MvxActivity activity)
        {
            lock (UiLock) _activities.Add(activity);
        }

        internal IMvxViewModel TakeLaunchedViewModel(MvxActivity activity)
        {
            var key = activity.Intent?.GetStringExtra(LaunchKey);
            lock (UiLock)
            {
                if (key == null || !_launching.TryGetValue(key, out var viewModel)) return null;
                _launching.Remove(key);
                return viewModel;
            }
        }

        internal void OnActivityStarted(MvxActivity activity) => Run(() =>
        {
            foreach (var pending in _pending.ToList())
            {
                if (pending.Activity != activity && !(pending.Activity == null && Hosts(activity, pending.HostViewModelType))) continue;
                _pending.Remove(pending);
                if (pending.HostViewModelType != null) _hostsStarting.Remove(pending.HostViewModelType);
                try
                {
                    pending.Show(activity);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine($"[Presenter] showing a view in {activity.GetType().Name} failed: {ex}");
                }
            }

            return true;
        });

        internal void OnActivityDestroyed(MvxActivity activity)
        {
            lock (UiLock)
            {
                // The task's root activity gone, the next launch runs the app start again, as MvvmCross resets it.
                if (_activities.FirstOrDefault() == activity && Mvx.IoCProvider.TryResolve<IMvxAppStart>(out var appStart)) appStart.ResetStart();
                _activities.Remove(activity);
                _pending.RemoveAll(p => p.Activity == activity);
                _shown.RemoveAll(s => s.Activity == activity);
            }

            NotifyChanged();
        }

        /// <summary>Runs the app start once a task, for the first activity Android creates by itself (the launcher, or one a link opens).</summary>
        internal void RunAppStart()
        {
            if (!Mvx.IoCProvider.TryResolve<IMvxAppStart>(out var appStart) || appStart.IsStarted) return;
            appStart.StartAsync().ContinueWith(t => Console.Error.WriteLine($"[Presenter] app start failed: {t.Exception?.GetBaseException()}"),
                TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>The view model type a view without a generic argument shows, by the registered view-to-view-model naming.</summary>
        internal Type ViewModelTypeFor(Type viewType)
        {
            if (!Mvx.IoCProvider.TryResolve<IMvxNameMapping>(out var naming) || !Mvx.IoCProvider.TryResolve<IMvxApplication>(out var app)) return null;
            var name = naming.Map(viewType.Name);
            return LoadableTypes(app.GetType().Assembly).FirstOrDefault(t => t.Name == name && typeof(IMvxViewModel).IsAssignableFrom(t) && !t.IsAbstract);
        }

        private Task<bool> Run(Func<bool> work)
        {
            var completion = new TaskCompletionSource<bool>();
            lock (UiLock)
            {
                _work.Enqueue(() =>
                {
                    try
                    {
                        completion.TrySetResult(work());
                    }
                    catch (Exception ex)
                    {
                        completion.TrySetException(ex);
                    }
                });
                if (_draining) return completion.Task;
                _draining = true;
                try
                {
                    while (_work.Count > 0) _work.Dequeue()();
                }
                finally
                {
                    _draining = false;
                }
            }

            Changed?.Invoke(this, EventArgs.Empty);
            return completion.Task;
        }

        private bool ShowNow(MvxViewModelRequest request)
        {
            var viewModel = request.ViewModelInstance;
            var viewType = ViewTypeFor(request.ViewModelType) ?? throw new InvalidOperationException($"No view shows {request.ViewModelType.FullName}");
            if (typeof(MvxActivity).IsAssignableFrom(viewType))
            {
                StartActivity(viewType, viewModel);
            }
            else if (typeof(DialogFragment).IsAssignableFrom(viewType))
            {
                var attribute = viewType.GetCustomAttribute<MvxDialogFragmentPresentationAttribute>(true);
                InHost(attribute?.ActivityHostViewModelType, host => ShowDialog(host, viewType, viewModel));
            }
            else if (typeof(Fragment).IsAssignableFrom(viewType))
            {
                var attribute = viewType.GetCustomAttribute<MvxFragmentPresentationAttribute>(true) ?? new MvxFragmentPresentationAttribute();
                InHost(attribute.ActivityHostViewModelType, host => AddFragment(host, attribute, viewType, viewModel));
            }
            else
            {
                throw new InvalidOperationException($"{viewType.FullName} is neither an activity nor a fragment");
            }

            return true;
        }

        private void InHost(Type hostViewModelType, Action<MvxActivity> show)
        {
            var current = TopActivity();
            if (current != null && (hostViewModelType == null || Hosts(current, hostViewModelType)))
            {
                if (current.IsStartedForPresenter) show(current);
                else _pending.Add(new Pending { Activity = current, Show = show });
                return;
            }

            if (hostViewModelType == null) throw new InvalidOperationException("No activity is shown to host the view");
            _pending.Add(new Pending { HostViewModelType = hostViewModelType, Show = show });
            if (!_hostsStarting.Add(hostViewModelType)) return;
            var hostView = ViewTypeFor(hostViewModelType);
            if (hostView == null || !typeof(MvxActivity).IsAssignableFrom(hostView))
                throw new InvalidOperationException($"No activity hosts {hostViewModelType.FullName}");
            StartActivity(hostView, null);
        }

        private static bool Hosts(MvxActivity activity, Type hostViewModelType)
            => hostViewModelType != null && (hostViewModelType.IsInstanceOfType(activity.ViewModel) || activity.ViewModelType == hostViewModelType);

        private void StartActivity(Type viewType, IMvxViewModel viewModel)
        {
            var context = (Context)TopActivity() ?? _applicationContext ?? global::Android.App.Application.Context ?? new Context();
            var intent = new Intent(context, viewType);
            if (viewModel != null)
            {
                var key = Guid.NewGuid().ToString("N");
                _launching[key] = viewModel;
                intent.PutExtra(LaunchKey, key);
            }

            context.StartActivity(intent);
        }

        private void AddFragment(MvxActivity host, MvxFragmentPresentationAttribute attribute, Type viewType, IMvxViewModel viewModel)
        {
            var fragment = (Fragment)Activator.CreateInstance(viewType);
            if (fragment is IMvxAndroidView view) view.ViewModel = viewModel;
            var tag = $"{viewType.Name}#{++_nextTag}";
            var transaction = host.SupportFragmentManager.BeginTransaction();
            if (attribute.EnterAnimation != int.MinValue || attribute.ExitAnimation != int.MinValue)
                transaction.SetCustomAnimations(Math.Max(attribute.EnterAnimation, 0), Math.Max(attribute.ExitAnimation, 0));
            transaction.Replace(attribute.FragmentContentId, fragment, tag);
            if (attribute.AddToBackStack) transaction.AddToBackStack(tag);
            _shown.Add(new Shown { Activity = host, FrameId = attribute.FragmentContentId, Fragment = fragment, Tag = tag });
            transaction.Commit();
        }

        private void ShowDialog(MvxActivity host, Type viewType, IMvxViewModel viewModel)
        {
            var dialog = (DialogFragment)Activator.CreateInstance(viewType);
            if (dialog is IMvxAndroidView view) view.ViewModel = viewModel;
            var tag = $"{viewType.Name}#{++_nextTag}";
            _shown.Add(new Shown { Activity = host, Fragment = dialog, Tag = tag });
            dialog.Show(host.SupportFragmentManager, tag);
        }

        private bool CloseNow(IMvxViewModel viewModel)
        {
            foreach (var shown in _shown.AsEnumerable().Reverse().ToList())
            {
                if (!IsAlive(shown) || !ReferenceEquals((shown.Fragment as IMvxAndroidView)?.ViewModel, viewModel)) continue;
                var manager = shown.Activity.SupportFragmentManager;
                if (shown.Fragment is DialogFragment dialog) dialog.Dismiss();
                else if (InBackStack(manager, shown.Tag)) manager.PopBackStackImmediate(shown.Tag, FragmentManager.PopBackStackInclusive);
                else manager.BeginTransaction().Remove(shown.Fragment).Commit();
                return true;
            }

            var activity = _activities.LastOrDefault(a => ReferenceEquals(a.ViewModel, viewModel));
            if (activity == null) return false;
            activity.Finish();
            return true;
        }

        private MvxActivity TopActivity() => _activities.LastOrDefault(a => !a.IsFinishing);

        private static bool IsAlive(Shown shown) => shown.Fragment.IsAdded || InBackStack(shown.Activity.SupportFragmentManager, shown.Tag);

        private static bool InBackStack(FragmentManager manager, string tag)
        {
            for (var i = 0; i < manager.BackStackEntryCount; i++)
                if (manager.GetBackStackEntryAt(i).Name == tag) return true;
            return false;
        }

        private Dictionary<Type, Type> FindViews()
        {
            var views = new Dictionary<Type, Type>();
            foreach (var type in _viewAssemblies.SelectMany(LoadableTypes))
            {
                if (type.IsAbstract || type.IsGenericTypeDefinition || !typeof(IMvxAndroidView).IsAssignableFrom(type)) continue;
                var viewModelType = GenericViewModelType(type) ?? ViewModelTypeFor(type);
                if (viewModelType != null && !views.ContainsKey(viewModelType)) views[viewModelType] = type;
            }

            return views;
        }

        private static Type GenericViewModelType(Type viewType)
        {
            for (var type = viewType; type != null; type = type.BaseType)
            {
                if (!type.IsGenericType) continue;
                var definition = type.GetGenericTypeDefinition();
                if (definition == typeof(MvxActivity<>) || definition == typeof(Views.Fragments.MvxFragment<>) || definition == typeof(Views.Fragments.MvxDialogFragment<>))
                    return type.GetGenericArguments()[0];
            }

            return null;
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }
    }
}
