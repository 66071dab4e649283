/*
 * Shows the market valuation screen in the main view model's content frame, pushed onto the back
 * stack with slide-in and slide-out animations. When the options menu is built, the first item's
 * title is enlarged. Picking the info item runs the view model's more-information command and
 * consumes the selection, and any other item falls through to the base handler.
 */
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.MarketValuations;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, AddToBackStack = true, EnterAnimation = Resource.Animation.enter_from_right, ExitAnimation = Resource.Animation.exit_from_right)]
    public class MarketValuationFragment : BaseFragment<MarketValuationViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_market_valuation;

        public override bool ShowToolbarBackButton => true;

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.market_valuation_menu, menu);

            var menuItem = menu.GetItem(0);

            var spannableString = new SpannableString(menuItem.TitleFormatted.ToString());
            // The span covers the whole title, from index 0 to its length, at 1.5 times the normal
            // text size, so a 16sp title draws at 24sp.
            spannableString.SetSpan(new RelativeSizeSpan(1.5f), 0, spannableString.Length(), SpanTypes.ExclusiveExclusive);
            menuItem.SetTitle(spannableString);

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.market_valuation_info_menu_item)
            {
                ((IMvxCommand)ViewModel.MoreInformationCommand)?.Execute();

                // Returning true marks the selection as handled, so the base handler never sees
                // the info item.
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
