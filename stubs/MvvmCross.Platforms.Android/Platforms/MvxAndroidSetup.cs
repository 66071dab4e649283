// Stand-in for MvvmCross.Platforms.Android.Core (not served here): the Android setup. On top of the core setup
// (container, log, messenger, navigation, the app's Initialize) it registers a main-thread dispatcher, the Android view
// presenter for the view assemblies, the target-binding registry (FillTargetFactories) and the value converters by
// name (FillValueConverters). MvxAndroidSetupSingleton makes and initializes the app's setup once: the setup type
// registered with RegisterSetupType, else the one concrete MvxAndroidSetup subclass among the loaded assemblies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using MvvmCross.Base;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.Core;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.ViewModels
{
    public interface IMvxNameMapping
    {
        string Map(string inputName);
    }

    /// <summary>"LoginFragment" to "LoginViewModel": the first postfix found is cut off and "ViewModel" added.</summary>
    public class MvxPostfixAwareViewToViewModelNameMapping : IMvxNameMapping
    {
        private readonly string[] _postfixes;

        public MvxPostfixAwareViewToViewModelNameMapping(params string[] postfixes)
        {
            _postfixes = postfixes;
        }

        public string Map(string inputName)
        {
            var postfix = _postfixes.FirstOrDefault(p => inputName.EndsWith(p, StringComparison.Ordinal) && inputName.Length > p.Length);
            return (postfix == null ? inputName : inputName.Substring(0, inputName.Length - postfix.Length)) + "ViewModel";
        }
    }
}

namespace MvvmCross.Platforms.Android.Core
{
    public abstract class MvxAndroidSetup : MvxSetup
    {
        /// <summary>The context the setup was made for (the application, or the first activity).</summary>
        protected Context ApplicationContext { get; private set; }

        public void PlatformInitialize(Context applicationContext) => ApplicationContext = applicationContext;

        /// <summary>The assemblies whose views layout files may name (there are no layout files here).</summary>
        protected virtual IEnumerable<Assembly> AndroidViewAssemblies => new[] { typeof(global::Android.Views.View).Assembly, typeof(MvxAndroidSetup).Assembly };

        /// <summary>The assemblies the presenter looks for views in: the app's setup assembly.</summary>
        public virtual IEnumerable<Assembly> GetViewAssemblies() => new[] { GetType().Assembly };

        /// <summary>The assemblies whose value converters are registered by name: the views' and the app's.</summary>
        protected virtual IEnumerable<Assembly> ValueConverterAssemblies
            => GetViewAssemblies().Concat(Mvx.IoCProvider.TryResolve<IMvxApplication>(out var app) ? new[] { app.GetType().Assembly } : Array.Empty<Assembly>());

        protected override IMvxMainThreadAsyncDispatcher CreateMainThreadDispatcher() => new MvxAndroidMainThreadDispatcher();

        protected override void RegisterDefaultSetupDependencies(IMvxIoCProvider iocProvider)
        {
            base.RegisterDefaultSetupDependencies(iocProvider);
            var presenter = CreateViewPresenter();
            iocProvider.RegisterSingleton<IMvxViewPresenter>(presenter);
            iocProvider.RegisterSingleton<IMvxAndroidViewPresenter>(presenter);
        }

        protected virtual IMvxAndroidViewPresenter CreateViewPresenter() => new MvxAndroidViewPresenter(GetViewAssemblies(), ApplicationContext);

        protected override void InitializeLastChance()
        {
            var registry = new MvxTargetBindingFactoryRegistry();
            FillTargetFactories(registry);
            Mvx.IoCProvider.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(registry);
            var converters = new MvxValueConverterRegistry();
            FillValueConverters(converters);
            Mvx.IoCProvider.RegisterSingleton<IMvxValueConverterLookup>(converters);
            base.InitializeLastChance();
        }

        /// <summary>Custom target bindings; events (Click) and view properties bind without a registration.</summary>
        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }

        protected virtual void FillValueConverters(MvxValueConverterRegistry registry) => registry.Fill(ValueConverterAssemblies);

        protected virtual IMvxNameMapping CreateViewToViewModelNaming() => new MvxPostfixAwareViewToViewModelNameMapping("View", "Activity", "Fragment");
    }

    public abstract class MvxAndroidSetup<TApplication> : MvxAndroidSetup where TApplication : class, IMvxApplication
    {
        protected override IMvxApplication CreateApp() => Mvx.IoCProvider.IoCConstruct<TApplication>();
    }

    public class MvxAndroidSetupSingleton
    {
        private static readonly object Lock = new object();
        private static MvxAndroidSetupSingleton _instance;
        private static Type _setupType;
        private readonly MvxAndroidSetup _setup;

        private MvxAndroidSetupSingleton(MvxAndroidSetup setup)
        {
            _setup = setup;
        }

        /// <summary>Names the app's setup (otherwise it is looked for among the loaded assemblies).</summary>
        public static void RegisterSetupType<TMvxAndroidSetup>() where TMvxAndroidSetup : MvxAndroidSetup, new() => _setupType = typeof(TMvxAndroidSetup);

        public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext)
        {
            lock (Lock)
            {
                if (_instance != null) return _instance;
                var setup = (MvxAndroidSetup)Activator.CreateInstance(_setupType ?? FindSetupType());
                setup.PlatformInitialize(applicationContext);
                return _instance = new MvxAndroidSetupSingleton(setup);
            }
        }

        public void EnsureInitialized()
        {
            lock (Lock) _setup.Initialize();
        }

        private static Type FindSetupType()
        {
            var candidates = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .SelectMany(a =>
                {
                    try
                    {
                        return a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        return ex.Types.Where(t => t != null).ToArray();
                    }
                })
                .Where(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition && t.GetConstructor(Type.EmptyTypes) != null)
                .ToList();
            if (candidates.Count != 1)
                throw new InvalidOperationException($"Expected one MvxAndroidSetup subclass among the loaded assemblies, found {candidates.Count}; use RegisterSetupType");
            return candidates[0];
        }
    }

    /// <summary>
    /// The main thread here is a lock: work sent to it runs at once on the calling thread while holding MainThreadLock,
    /// so view updates from other threads do not interleave with each other or with whoever holds the lock.
    /// The work sees the main thread's SynchronizationContext, as on Android, whose posts run later on the main thread.
    /// </summary>
    public class MvxAndroidMainThreadDispatcher : IMvxMainThreadAsyncDispatcher
    {
        public static readonly object MainThreadLock = new object();
        private static readonly SynchronizationContext MainThreadContext = new MainThreadSynchronizationContext();

        private static T OnMainThread<T>(Func<T> work)
        {
            var outer = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(MainThreadContext);
            try
            {
                lock (MainThreadLock) return work();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(outer);
            }
        }

        /// <summary>Android's main-thread context: a post is queued and runs on the main thread (holding the lock).</summary>
        private sealed class MainThreadSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => ThreadPool.QueueUserWorkItem(_ => OnMainThread(() =>
            {
                d(state);
                return true;
            }));
        }

        public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
        {
            try
            {
                OnMainThread(() =>
                {
                    action();
                    return true;
                });
                return Task.CompletedTask;
            }
            catch (Exception ex) when (maskExceptions)
            {
                Console.Error.WriteLine($"[MainThread] exception masked: {ex}");
                return Task.CompletedTask;
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }

        public Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true)
        {
            Task task;
            try
            {
                task = OnMainThread(action) ?? Task.CompletedTask;
            }
            catch (Exception ex)
            {
                task = Task.FromException(ex);
            }

            return !maskExceptions ? task : task.ContinueWith(t =>
            {
                if (t.IsFaulted) Console.Error.WriteLine($"[MainThread] exception masked: {t.Exception?.GetBaseException()}");
            }, TaskScheduler.Default);
        }
    }
}
