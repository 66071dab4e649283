/*
 * Shows the app-initialisation screen in the main content frame.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FFImageLoading.Views;
using Torraria.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using SkiaSharp.Views.Android;

namespace Torraria.Droid.Fragments
{
    /// <summary>
    /// False keeps this fragment off the back stack, so back cannot return to it; only an exit
    /// animation is set.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, false, ExitAnimation = Resource.Animation.abc_popup_exit)]
    public class InitializeAppFragment : BaseFragment<InitializeAppViewModel>
    {
        
        public override int FragmentLayoutID => Resource.Layout.InitializeAppFragment;
    }
}
