/*
 * Shows PersonaViewModel as a dialog over the MainViewModel activity, with the fragment_persona
 * layout inflated and bound by BaseDialogFragment.
 */
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Persona;

namespace Torraria.Droid.Fragments
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class PersonaFragment : BaseDialogFragment<PersonaViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_persona;
    }
}
