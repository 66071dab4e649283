/*
 * Shows the KmCheckViewModel screen in the main activity's content frame, with popup animations, a
 * back stack entry and a toolbar back button.
 */
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.KilometerChecks;

namespace Torraria.Droid.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, EnterAnimation = Resource.Animation.abc_popup_enter, ExitAnimation = Resource.Animation.abc_popup_exit)]
    public class KmCheckFragment : BaseFragment<KmCheckViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.KmCheckFragment;

        public override bool ShowToolbarBackButton => true;

    }
}
