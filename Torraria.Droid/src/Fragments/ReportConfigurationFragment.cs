/*
 * Shows the report-configuration screen in the main content frame with a toolbar back button; it
 * adds nothing beyond the layout choice and that button.
 */
using AndroidX.RecyclerView.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.ReportConfiguration;

namespace Torraria.Droid.Fragments
{
    /// <summary>
    /// True adds it to the back stack, so pressing back returns to the previous screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, EnterAnimation = Resource.Animation.abc_popup_enter, ExitAnimation = Resource.Animation.abc_popup_exit)]
    public class ReportConfigurationFragment : BaseFragment<ReportConfigurationViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.ReportConfigurationFragment;

        public override bool ShowToolbarBackButton => true;

    }
}
