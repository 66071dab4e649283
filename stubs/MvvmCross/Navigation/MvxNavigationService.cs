// Stand-in for MvvmCross (not served here): working navigation between view models.
// Navigate builds the view model through the container (a registered one is resolved, any other is constructed with
// constructor injection), calls Prepare() and Prepare(parameter), starts Initialize() (kept in InitializeTask, not
// awaited, as views show while their view model loads) and hands an MvxViewModelRequest to the IMvxViewPresenter
// registered in the container (without one, navigation still prepares and initializes, and answers true).
// Navigate with a result waits until the view model is closed: Close(viewModel, result) gives the result,
// Close(viewModel) or the view going away gives the default. Navigate(path) goes to the view model whose route
// (an assembly's [MvxNavigation(typeof(ViewModel), regex)], read from the loaded assemblies) matches the whole path,
// calling Prepare() only, as a route carries no parameter; no matching route answers false.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MvvmCross.IoC;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    public interface IMvxNavigationService
    {
        Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel;
        Task<bool> Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>;
        Task<TResult> Navigate<TViewModel, TResult>() where TViewModel : IMvxViewModelResult<TResult>;
        Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param) where TViewModel : IMvxViewModel<TParameter, TResult>;
        Task<bool> Navigate(IMvxViewModel viewModel);
        Task<bool> Navigate(string path);
        Task<bool> Close(IMvxViewModel viewModel);
        Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result);
    }

    public class MvxNavigationService : IMvxNavigationService
    {
        private readonly IMvxIoCProvider _iocProvider;

        /// <summary>With no container given, the current Mvx.IoCProvider is used.</summary>
        public MvxNavigationService(IMvxIoCProvider iocProvider = null)
        {
            _iocProvider = iocProvider;
        }

        private IMvxIoCProvider Ioc => _iocProvider ?? Mvx.IoCProvider;

        public Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel
            => Show(Load<TViewModel>(), null, null, false);

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>
        {
            var viewModel = Load<TViewModel>();
            return Show(viewModel, () => viewModel.Prepare(param), param, true);
        }

        public Task<TResult> Navigate<TViewModel, TResult>() where TViewModel : IMvxViewModelResult<TResult>
            => ShowForResult<TResult>(Load<TViewModel>(), null, null, false);

        public Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param) where TViewModel : IMvxViewModel<TParameter, TResult>
        {
            var viewModel = Load<TViewModel>();
            return ShowForResult<TResult>(viewModel, () => viewModel.Prepare(param), param, true);
        }

        public Task<bool> Navigate(IMvxViewModel viewModel)
            => Show(viewModel ?? throw new ArgumentNullException(nameof(viewModel)), null, null, false);

        public Task<bool> Navigate(string path)
        {
            var route = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetCustomAttributes(typeof(MvxNavigationAttribute), false))
                .Cast<MvxNavigationAttribute>().FirstOrDefault(r => Regex.IsMatch(path ?? "", $"^(?:{r.UriRegex})$", RegexOptions.IgnoreCase));
            if (route != null)
                return Show((IMvxViewModel)Load(route.ViewModelOrFacade), null, null, false);
            Console.Error.WriteLine($"[Navigation] no route for '{path}'");
            return Task.FromResult(false);
        }

        public async Task<bool> Close(IMvxViewModel viewModel)
        {
            var closed = await CloseView(viewModel).ConfigureAwait(false);
            (viewModel as IMvxResultHolder)?.CloseCompletionSource?.TrySetResult(null);
            return closed;
        }

        public async Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result)
        {
            var holder = viewModel as IMvxResultHolder;
            if (holder != null) holder.ClosingWithResult = true;
            try
            {
                var closed = await CloseView(viewModel).ConfigureAwait(false);
                viewModel.CloseCompletionSource?.TrySetResult(result);
                return closed;
            }
            finally
            {
                if (holder != null) holder.ClosingWithResult = false;
            }
        }

        private TViewModel Load<TViewModel>() where TViewModel : IMvxViewModel => (TViewModel)Load(typeof(TViewModel));

        private object Load(Type type) => Ioc.CanResolve(type) ? Ioc.Resolve(type) : Ioc.IoCConstruct(type);

        private async Task<TResult> ShowForResult<TResult>(IMvxViewModelResult<TResult> viewModel, Action prepareWithParameter, object parameter, bool hasParameter)
        {
            var completion = new TaskCompletionSource<object>();
            viewModel.CloseCompletionSource = completion;
            if (!await Show(viewModel, prepareWithParameter, parameter, hasParameter).ConfigureAwait(false)) return default;
            return await completion.Task.ConfigureAwait(false) is TResult result ? result : default;
        }

        private async Task<bool> Show(IMvxViewModel viewModel, Action prepareWithParameter, object parameter, bool hasParameter)
        {
            viewModel.Prepare();
            prepareWithParameter?.Invoke();
            viewModel.InitializeTask = StartInitialize(viewModel);

            if (!Ioc.TryResolve<IMvxViewPresenter>(out var presenter)) return true;
            return await presenter.Show(new MvxViewModelRequest(viewModel.GetType(), viewModel, hasParameter ? parameter : null)).ConfigureAwait(false);
        }

        private static Task StartInitialize(IMvxViewModel viewModel)
        {
            Task task;
            try
            {
                task = viewModel.Initialize() ?? Task.CompletedTask;
            }
            catch (Exception ex)
            {
                task = Task.FromException(ex);
            }

            // Nobody awaits a failed Initialize here, so its exception is reported rather than lost.
            task.ContinueWith(t => Console.Error.WriteLine($"[Navigation] {viewModel.GetType().Name}.Initialize failed: {t.Exception?.GetBaseException()}"),
                TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        private Task<bool> CloseView(IMvxViewModel viewModel)
            => Ioc.TryResolve<IMvxViewPresenter>(out var presenter) ? presenter.Close(viewModel) : Task.FromResult(true);
    }
}

namespace MvvmCross.ViewModels
{
    /// <summary>A route: a path matching the regex (whole) navigates to the view model.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class MvxNavigationAttribute : Attribute
    {
        public MvxNavigationAttribute(Type viewModelOrFacade, string uriRegex)
        {
            ViewModelOrFacade = viewModelOrFacade;
            UriRegex = uriRegex;
        }

        public Type ViewModelOrFacade { get; }

        public string UriRegex { get; }
    }
}
