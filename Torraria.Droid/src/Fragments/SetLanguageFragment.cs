/*
 * Presents the language selection as a dialog over the main activity, adding only its layout to
 * the base dialog fragment.
 */
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;

namespace Torraria.Droid.Fragments
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class SetLanguageFragment : BaseDialogFragment<SetLanguageViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.SetLanguageFragment;
    }
}
