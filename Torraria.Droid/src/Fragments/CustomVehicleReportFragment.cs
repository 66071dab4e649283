/*
 * Shows a custom vehicle report screen in the main activity's content frame, with popup
 * animations, a back stack entry and a toolbar back button. A delete menu item is offered only for
 * a report that is not new, and choosing it runs the view model's delete command.
 */
using Android.Views;
using Torraria.Core.ViewModels.CustomVehicleReports;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;
using Torraria.Droid.Views;

namespace Torraria.Droid.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, EnterAnimation = Resource.Animation.abc_popup_enter, ExitAnimation = Resource.Animation.abc_popup_exit)]
    public class CustomVehicleReportFragment : BaseFragment<CustomVehicleReportViewModel>
    {
        public override bool ShowToolbarBackButton => true;

        public override int FragmentLayoutID => Resource.Layout.CustomVehicleReportFragment;

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // A new report gets no delete item, so its menu stays as the base class builds it.
            if (!ViewModel.IsNewCustomReport)
            {
                inflater.Inflate(Resource.Menu.delete_new_set, menu);
            }
            
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_delete)
            {
                ViewModel.DeleteCommand?.Execute();
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
