/*
 * Shows the car-lists screen in the main activity's content frame, with a toolbar back button and
 * an add-list menu action. OnCreateOptionsMenu inflates the menu, and OnOptionsItemSelected runs
 * the view model's create-new-list command when its new-list item is tapped.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Torraria.Core.ViewModels;
using Torraria.Droid.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Fragments
{
    /// <summary>
    /// The true argument adds this fragment to the back stack, so pressing back returns to the
    /// previous screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, EnterAnimation = Resource.Animation.abc_popup_enter, ExitAnimation = Resource.Animation.abc_popup_exit)]
    public class CarListsFragment : BaseFragment<CarListsViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.CarListsFragment;

        public override bool ShowToolbarBackButton => true;
        
        /// <summary>
        /// Adds the new-list action to this screen's toolbar.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.add_new_set, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_new_list)
            {
                // The command may be null; then the tap does nothing here and base handling still
                // runs.
                ViewModel.CreateNewListCommand?.Execute();
            }

            // The result always comes from the base class, even after the new-list command has
            // run.
            return base.OnOptionsItemSelected(item);
        }
        
    }
}
