// Stand-in for MvvmCross (not served here): the view model bases. The navigation service calls Prepare (and
// Prepare(parameter)) and starts Initialize (kept in InitializeTask); the platform's views call the view lifecycle
// methods. A view model with a result holds the CloseCompletionSource that Navigate awaits: Close(viewModel, result)
// completes it with the result; Close(viewModel), or the view going away for good, completes it with the default.
using System.Threading.Tasks;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    public interface IMvxViewModel
    {
        void ViewCreated();
        void ViewAppearing();
        void ViewAppeared();
        void ViewDisappearing();
        void ViewDisappeared();
        void ViewDestroy(bool viewFinishing = true);
        void Prepare();
        Task Initialize();
        Task InitializeTask { get; set; }
    }

    public interface IMvxViewModel<in TParameter> : IMvxViewModel
    {
        void Prepare(TParameter parameter);
    }

    public interface IMvxViewModelResult<TResult> : IMvxViewModel
    {
        /// <summary>Set by the navigation service while a Navigate call waits for this view model's result.</summary>
        TaskCompletionSource<object> CloseCompletionSource { get; set; }
    }

    public interface IMvxViewModel<in TParameter, TResult> : IMvxViewModel<TParameter>, IMvxViewModelResult<TResult>
    {
    }

    /// <summary>Lets the navigation service keep the view's going away from completing a result it is about to set.</summary>
    internal interface IMvxResultHolder
    {
        TaskCompletionSource<object> CloseCompletionSource { get; }
        bool ClosingWithResult { get; set; }
    }

    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        public virtual void ViewCreated() { }
        public virtual void ViewAppearing() { }
        public virtual void ViewAppeared() { }
        public virtual void ViewDisappearing() { }
        public virtual void ViewDisappeared() { }
        public virtual void ViewDestroy(bool viewFinishing = true) { }
        public virtual void Prepare() { }
        public virtual Task Initialize() => Task.CompletedTask;
        public Task InitializeTask { get; set; }
    }

    public abstract class MvxViewModel<TParameter> : MvxViewModel, IMvxViewModel<TParameter>
    {
        public abstract void Prepare(TParameter parameter);
    }

    public abstract class MvxViewModelResult<TResult> : MvxViewModel, IMvxViewModelResult<TResult>, IMvxResultHolder
    {
        public TaskCompletionSource<object> CloseCompletionSource { get; set; }
        bool IMvxResultHolder.ClosingWithResult { get; set; }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (viewFinishing && !((IMvxResultHolder)this).ClosingWithResult) CloseCompletionSource?.TrySetResult(null);
            base.ViewDestroy(viewFinishing);
        }
    }

    public abstract class MvxViewModel<TParameter, TResult> : MvxViewModelResult<TResult>, IMvxViewModel<TParameter, TResult>
    {
        public abstract void Prepare(TParameter parameter);
    }

    public abstract class MvxNavigationViewModel : MvxViewModel
    {
        protected MvxNavigationViewModel(IMvxLogProvider logProvider, IMvxNavigationService navigationService)
        {
            LogProvider = logProvider;
            NavigationService = navigationService;
            Log = logProvider?.GetLogFor(GetType());
        }

        protected virtual IMvxNavigationService NavigationService { get; }
        protected virtual IMvxLogProvider LogProvider { get; }
        protected virtual IMvxLog Log { get; }
    }

    public abstract class MvxNavigationViewModel<TParameter> : MvxNavigationViewModel, IMvxViewModel<TParameter>
    {
        protected MvxNavigationViewModel(IMvxLogProvider logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService) { }

        public abstract void Prepare(TParameter parameter);
    }

    public abstract class MvxNavigationViewModelResult<TResult> : MvxNavigationViewModel, IMvxViewModelResult<TResult>, IMvxResultHolder
    {
        protected MvxNavigationViewModelResult(IMvxLogProvider logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService) { }

        public TaskCompletionSource<object> CloseCompletionSource { get; set; }
        bool IMvxResultHolder.ClosingWithResult { get; set; }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (viewFinishing && !((IMvxResultHolder)this).ClosingWithResult) CloseCompletionSource?.TrySetResult(null);
            base.ViewDestroy(viewFinishing);
        }
    }

    public abstract class MvxNavigationViewModel<TParameter, TResult> : MvxNavigationViewModelResult<TResult>, IMvxViewModel<TParameter, TResult>
    {
        protected MvxNavigationViewModel(IMvxLogProvider logProvider, IMvxNavigationService navigationService) : base(logProvider, navigationService) { }

        public abstract void Prepare(TParameter parameter);
    }
}
