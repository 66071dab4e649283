// Stand-in for MvvmCross (not served here): the app object (its Initialize fills the container and names the
// start) and the app start, which navigates to the first view model when the platform starts the app.
using System;
using System.Threading.Tasks;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    public interface IMvxApplication
    {
        void Initialize();
    }

    public class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        /// <summary>Registers the app start the platform resolves as IMvxAppStart (built with constructor injection).</summary>
        protected void RegisterCustomAppStart<TMvxAppStart>() where TMvxAppStart : class, IMvxAppStart
        {
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMvxAppStart, TMvxAppStart>();
        }
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
        Task StartAsync(object hint = null);
        bool IsStarted { get; }
        void ResetStart();
    }

    public abstract class MvxAppStart : IMvxAppStart
    {
        protected MvxAppStart(IMvxApplication application, IMvxNavigationService navigationService)
        {
            Application = application;
            NavigationService = navigationService;
        }

        protected IMvxApplication Application { get; }
        protected IMvxNavigationService NavigationService { get; }
        public bool IsStarted { get; private set; }

        /// <summary>Starts and waits until the first view model has been handed to the presenter.</summary>
        public void Start(object hint = null) => StartAsync(hint).GetAwaiter().GetResult();

        public async Task StartAsync(object hint = null)
        {
            if (IsStarted) return;
            IsStarted = true;
            try
            {
                await NavigateToFirstViewModel(hint).ConfigureAwait(false);
            }
            catch (Exception)
            {
                IsStarted = false;
                throw;
            }
        }

        public void ResetStart() => IsStarted = false;

        protected abstract Task NavigateToFirstViewModel(object hint = null);
    }
}
