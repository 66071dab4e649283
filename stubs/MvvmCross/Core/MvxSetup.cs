// Stand-in for MvvmCross (not served here): the platform-independent part of the app's setup. Initialize starts a
// fresh container, registers the defaults (log provider and IMvxLog, main-thread dispatcher, messenger, navigation),
// runs InitializeFirstChance, creates the app (registered as IMvxApplication) and runs its Initialize, then
// InitializeLastChance. A platform setup derives from it and adds its own parts (presenter, views, bindings).
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace MvvmCross.Core
{
    public abstract class MvxSetup
    {
        public bool IsInitialized { get; private set; }

        public virtual void Initialize()
        {
            if (IsInitialized) return;
            var iocProvider = MvxIoCProvider.Initialize();
            RegisterDefaultSetupDependencies(iocProvider);
            InitializeFirstChance();
            var app = CreateApp();
            iocProvider.RegisterSingleton<IMvxApplication>(app);
            app.Initialize();
            InitializeLastChance();
            IsInitialized = true;
        }

        protected virtual void RegisterDefaultSetupDependencies(IMvxIoCProvider iocProvider)
        {
            var logProvider = CreateLogProvider();
            iocProvider.RegisterSingleton<IMvxLogProvider>(logProvider);
            iocProvider.RegisterSingleton<IMvxLog>(logProvider.GetLogFor("Mvx"));
            iocProvider.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(CreateMainThreadDispatcher());
            iocProvider.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
            iocProvider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(iocProvider));
        }

        protected virtual IMvxLogProvider CreateLogProvider() => new MvxConsoleLogProvider();

        protected virtual IMvxMainThreadAsyncDispatcher CreateMainThreadDispatcher() => new MvxInlineMainThreadDispatcher();

        protected virtual void InitializeFirstChance()
        {
        }

        protected virtual void InitializeLastChance()
        {
        }

        protected abstract IMvxApplication CreateApp();
    }

    public abstract class MvxSetup<TApplication> : MvxSetup where TApplication : class, IMvxApplication
    {
        protected override IMvxApplication CreateApp() => Mvx.IoCProvider.IoCConstruct<TApplication>();
    }
}
