/*
 * Shows the market valuations screen in the main view model's flat content frame, pushed on the
 * back stack with open animations and a toolbar back button. It adds a toolbar menu whose new-item
 * entry runs the view model's command to start a new valuation. Any other menu item falls through
 * to the base handling.
 */
using Android.Views;

using MvvmCross.Platforms.Android.Presenters.Attributes;

using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.MarketValuation;
using Torraria.Droid.Extensions;
using Torraria.Droid.Fragments;
using Torraria.Droid.Features.MarketValuation.MarketValuations.TemplateSelectors;


namespace Torraria.Droid.Features.MarketValuation.MarketValuations.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.flatContentFrameLayout, AddToBackStack = true, EnterAnimation = Resource.Animation.mvx_open_in, ExitAnimation = Resource.Animation.mvx_open_out)]
    public class MarketValuationsFragment : BaseFragment<MarketValuationsViewModel>
    {
        #region Properties

        public override int FragmentLayoutID => Resource.Layout.fragment_market_valuations;

        public override bool ShowToolbarBackButton => true;

        #endregion

        #region Menu methods

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.market_valuatoins, menu);

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.new_item)
            {
                // Null-conditional call: if the view model exposes no command, nothing runs, but
                // the tap is still reported as handled by returning true.
                ViewModel.NewMarketValuationCommand?.Execute();
                return true;
            }
            else
            {
                return base.OnOptionsItemSelected(item);
            }
        }

        #endregion
    }
}
