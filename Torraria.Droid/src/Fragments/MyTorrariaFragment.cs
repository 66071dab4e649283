/*
 * Binds MyTorrariaViewModel to the fragment_myfinnik layout through BaseFragment.
 */
using Torraria.Core.ViewModels;

namespace Torraria.Droid.Fragments
{
    public class MyTorrariaFragment : BaseFragment<MyTorrariaViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_myfinnik;
    }
}
