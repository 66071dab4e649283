/*
 * Shows the TorrariaPlusPromotionViewModel screen in the main activity's content frame, with popup
 * enter and exit animations, a back stack entry and a toolbar back button.
 */
using Android.Views;
using Torraria.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.TorrariaPlusPromotions;

namespace Torraria.Droid.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, EnterAnimation = Resource.Animation.abc_popup_enter, ExitAnimation = Resource.Animation.abc_popup_exit)]
    public class TorrariaPlusPromotionFragment : BaseFragment<TorrariaPlusPromotionViewModel>
    {
        
        public override int FragmentLayoutID => Resource.Layout.TorrariaPlusPromotionFragment;

        public override bool ShowToolbarBackButton => true;
    }
}
