using Torraria.Core.ViewModels.Contracts;

using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;

namespace Torraria.Droid.Activities
{
    /// <summary>
    /// Base of the app's activities: an Mvx activity for one of the app's view models, as
    /// BaseFragment is for the fragments.
    /// </summary>
    public abstract class BaseActivity<T> : MvxActivity<T> where T : MvxViewModel, IViewModel
    {
    }
}
