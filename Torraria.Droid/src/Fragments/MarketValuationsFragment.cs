/*
 * Shows the market valuations list as a back-stacked fragment in the main content frame. It adds
 * its own options menu and turns that menu's new-valuation item into a call on the view model's
 * NewMarketValuationCommand.
 */
using Android.OS;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Views;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.MarketValuations;

namespace Torraria.Droid.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out)]
    public class MarketValuationsFragment : BaseFragment<MarketValuationsViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.MarketValuation_MarketValuationsView;
        public override bool ShowToolbarBackButton => true;
        #region Standard menu functions
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // The screen's own items are inflated into the supplied menu first, and the menu is
            // then passed to base.
            inflater.Inflate(Resource.Menu.MenuMarketValuationList, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.newMarketValuation:
                    // A null command is skipped, yet the item still counts as handled because true
                    // is returned.
                    this.ViewModel.NewMarketValuationCommand?.Execute();
                    return true;
                default:
                    // Other item ids fall through to base, which decides the return value.
                    return base.OnOptionsItemSelected(item);
            }
        }
        #endregion
    }
}
