/*
 * Shows the AddCarToListViewModel as a dialog over the MainViewModel activity, using the
 * fragment_add_carto_list layout that BaseDialogFragment inflates and binds.
 */
using Torraria.Core.ViewModels.AddCarToLists;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;


namespace Torraria.Droid.Fragments
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class AddCarToListFragment : BaseDialogFragment<AddCarToListViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_add_carto_list;
    }
}
