/*
 * Shows MarketValuationRequestViewModel as a fragment inside the main screen's content frame, and
 * picks its layout by resource id.
 */
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.MarketValuations;
using Torraria.Droid.Fragments;

namespace Torraria.Droid.Fragments
{
    /// <summary>
    /// The fragment goes onto the back stack, so Back returns to the earlier fragment, and it fades
    /// in and out.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out)]
    public class MarketValuationRequestFragment : BaseFragment<MarketValuationRequestViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.MarketValuation_MarketValuationRequestView;
    }
}
