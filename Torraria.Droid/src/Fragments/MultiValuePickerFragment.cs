/*
 * Shows the MultiValuePickerViewModel as a dialog over the MainViewModel activity, using the
 * fragment_multivaluepicker layout bound through BaseDialogFragment.
 */
using Torraria.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Fragments
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class MultiValuePickerFragment : BaseDialogFragment<MultiValuePickerViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_multivaluepicker;
    }
}
