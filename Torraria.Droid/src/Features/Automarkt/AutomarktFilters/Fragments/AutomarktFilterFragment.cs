/*
 * Android screen for AutomarktFilterViewModel, placed in MainViewModel's content frame with
 * slide-in/slide-out animations and added to the back stack, so Back returns to the previous
 * screen.
 */
using Torraria.Core.Features.Automarkt.ViewModels;
using Torraria.Droid.Fragments;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;

namespace Torraria.Droid.Features.Automarkt.AutomarktFilters.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, AddToBackStack = true, EnterAnimation = Resource.Animation.slide_in_right, ExitAnimation = Resource.Animation.slide_out_left)]
    public class AutomarktFilterFragment : BaseFragment<AutomarktFilterViewModel>
    {
        /// <summary>
        /// The fragment inflates the automarkt overview layout resource.
        /// </summary>
        public override int FragmentLayoutID => Resource.Layout.fragment_automarkt_overview;
    }
}
