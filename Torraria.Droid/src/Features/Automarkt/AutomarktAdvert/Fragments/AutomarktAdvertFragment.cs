/*
 * Fragment that shows one Automarkt advert for AutomarktAdvertViewModel, placed in the main view
 * model's content frame and added to the back stack with fade animations. It only supplies its
 * layout and turns on the toolbar back button.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Torraria.Core.Features.Automarkt.ViewModels;
using Torraria.Core.ViewModels;
using Torraria.Droid.Fragments;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Plugin.CurrentActivity;
using SupportFragmentManager = AndroidX.Fragment.App.FragmentManager;

namespace Torraria.Droid.Features.Automarkt.AutomarktAdvert.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out)]
    internal sealed class AutomarktAdvertFragment : BaseFragment<AutomarktAdvertViewModel>
    {
        #region Property

        public override int FragmentLayoutID => Resource.Layout.launch_fragment_automarkt_advert;

        public override bool ShowToolbarBackButton => true;
        #endregion
    }
}
