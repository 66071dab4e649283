/*
 * Shows parking history as a back-stacked fragment in the main content frame. It has a toolbar
 * back button and a menu whose more-information item runs the view model's MoreInformationCommand.
 */
using System.Runtime;
using Android.Runtime;
using Android.Views;
using Torraria.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Fragments.Parking
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out)]
    public class ParkingHistoryFragment : BaseFragment<ParkingHistoryViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.Parking_ParkingHistoryView;
        public override bool ShowToolbarBackButton => true;
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Adds this screen's menu items before base handles the menu.
            inflater.Inflate(Resource.Menu.MenuParkingHistory, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.moreInformation:
                    // Returns true even when the command is null, so the tap is consumed either
                    // way.
                    this.ViewModel.MoreInformationCommand?.Execute();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }
    }
}
