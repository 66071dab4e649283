// Stand-in for MvvmCross.Platforms.Android.Views (not served here): the Mvx activity and fragments. Each owns an
// Android binding context whose DataContext is its view model, and tells the view model of its lifecycle: ViewCreated
// (OnCreate), ViewAppearing (OnStart), ViewAppeared (OnResume), ViewDisappearing (OnPause), ViewDisappeared (OnStop),
// ViewDestroy (OnDestroy). A view shown by the presenter gets the presenter's view model; one Android creates by itself
// (the launcher, a host activity) loads a view model of its type. The first activity of a task runs the app start.
using System;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views
{
    /// <summary>What the presenter needs of an Mvx view.</summary>
    public interface IMvxAndroidView : IMvxBindingContextOwner
    {
        IMvxViewModel ViewModel { get; set; }
        Type ViewModelType { get; }
    }

    internal static class MvxViewModelLoader
    {
        /// <summary>Builds a view model as navigation does (container, Prepare, Initialize started), for views Android made.</summary>
        public static IMvxViewModel Load(Type viewModelType)
        {
            if (viewModelType == null || viewModelType.IsAbstract || viewModelType.IsInterface) return null;
            var ioc = Mvx.IoCProvider;
            var viewModel = (IMvxViewModel)(ioc.CanResolve(viewModelType) ? ioc.Resolve(viewModelType) : ioc.IoCConstruct(viewModelType));
            viewModel.Prepare();
            viewModel.InitializeTask = viewModel.Initialize() ?? System.Threading.Tasks.Task.CompletedTask;
            return viewModel;
        }
    }

    public class MvxActivity : AppCompatActivity, IMvxAndroidView, IMvxLayoutInflaterHolder
    {
        private IMvxViewModel _viewModel;
        private MvxLayoutInflater _layoutInflater;

        public MvxActivity()
        {
            BindingContext = new MvxAndroidBindingContext(this, this);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public IMvxViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                DataContext = value;
                OnViewModelSet();
            }
        }

        public virtual Type ViewModelType => null;

        /// <summary>Between OnStart and OnStop: the presenter adds fragments to a started activity only.</summary>
        internal bool IsStartedForPresenter { get; private set; }

        internal bool IsResumedForPresenter { get; private set; }

        protected virtual void OnViewModelSet()
        {
        }

        public override Java.Lang.Object GetSystemService(string name)
            => name == LayoutInflaterService ? _layoutInflater ??= new MvxLayoutInflater(this) : base.GetSystemService(name);

        protected override void OnCreate(Bundle bundle)
        {
            MvxAndroidSetupSingleton.EnsureSingletonAvailable((global::Android.Content.Context)Application ?? this).EnsureInitialized();
            var presenter = MvxAndroidViewPresenter.Current;
            presenter?.OnActivityCreated(this);
            base.OnCreate(bundle);
            var launched = presenter?.TakeLaunchedViewModel(this);
            if (ViewModel == null) ViewModel = launched ?? MvxViewModelLoader.Load(ViewModelType ?? presenter?.ViewModelTypeFor(GetType()));
            ViewModel?.ViewCreated();
            if (launched == null) presenter?.RunAppStart();
        }

        protected override void OnStart()
        {
            base.OnStart();
            IsStartedForPresenter = true;
            ViewModel?.ViewAppearing();
            MvxAndroidViewPresenter.Current?.OnActivityStarted(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            IsResumedForPresenter = true;
            ViewModel?.ViewAppeared();
            MvxAndroidViewPresenter.Current?.NotifyChanged();
        }

        protected override void OnPause()
        {
            IsResumedForPresenter = false;
            ViewModel?.ViewDisappearing();
            base.OnPause();
        }

        protected override void OnStop()
        {
            IsStartedForPresenter = false;
            ViewModel?.ViewDisappeared();
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            ViewModel?.ViewDestroy(IsFinishing);
            BindingContext.ClearAllBindings();
            MvxAndroidViewPresenter.Current?.OnActivityDestroyed(this);
        }
    }

    public class MvxActivity<TViewModel> : MvxActivity where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        public override Type ViewModelType => typeof(TViewModel);
    }
}

namespace MvvmCross.Platforms.Android.Views.Fragments
{
    public class MvxFragment : Fragment, IMvxAndroidView, IMvxLayoutInflaterHolder
    {
        private IMvxViewModel _viewModel;

        public MvxFragment()
        {
            BindingContext = new MvxAndroidBindingContext(null, this);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public IMvxViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                DataContext = value;
                OnViewModelSet();
            }
        }

        public virtual Type ViewModelType => null;

        protected virtual void OnViewModelSet()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (ViewModel == null) ViewModel = MvxViewModelLoader.Load(ViewModelType);
            ViewModel?.ViewCreated();
        }

        public override void OnStart()
        {
            base.OnStart();
            ViewModel?.ViewAppearing();
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel?.ViewAppeared();
            MvxAndroidViewPresenter.Current?.NotifyChanged();
        }

        public override void OnPause()
        {
            ViewModel?.ViewDisappearing();
            base.OnPause();
        }

        public override void OnStop()
        {
            ViewModel?.ViewDisappeared();
            base.OnStop();
        }

        public override void OnDestroyView()
        {
            BindingContext.ClearAllBindings();
            base.OnDestroyView();
        }

        // Android destroys a fragment only when it is removed for good (not while it waits on the back stack).
        public override void OnDestroy()
        {
            base.OnDestroy();
            ViewModel?.ViewDestroy(true);
            MvxAndroidViewPresenter.Current?.NotifyChanged();
        }
    }

    public class MvxFragment<TViewModel> : MvxFragment where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        public override Type ViewModelType => typeof(TViewModel);
    }

    public class MvxDialogFragment : DialogFragment, IMvxAndroidView, IMvxLayoutInflaterHolder
    {
        private IMvxViewModel _viewModel;

        public MvxDialogFragment()
        {
            BindingContext = new MvxAndroidBindingContext(null, this);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public IMvxViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                DataContext = value;
                OnViewModelSet();
            }
        }

        public virtual Type ViewModelType => null;

        protected virtual void OnViewModelSet()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (ViewModel == null) ViewModel = MvxViewModelLoader.Load(ViewModelType);
            ViewModel?.ViewCreated();
        }

        public override void OnStart()
        {
            base.OnStart();
            ViewModel?.ViewAppearing();
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel?.ViewAppeared();
            MvxAndroidViewPresenter.Current?.NotifyChanged();
        }

        public override void OnPause()
        {
            ViewModel?.ViewDisappearing();
            base.OnPause();
        }

        public override void OnStop()
        {
            ViewModel?.ViewDisappeared();
            base.OnStop();
        }

        public override void OnDestroyView()
        {
            BindingContext.ClearAllBindings();
            base.OnDestroyView();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            ViewModel?.ViewDestroy(true);
            MvxAndroidViewPresenter.Current?.NotifyChanged();
        }
    }

    public class MvxDialogFragment<TViewModel> : MvxDialogFragment where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        public override Type ViewModelType => typeof(TViewModel);
    }
}
