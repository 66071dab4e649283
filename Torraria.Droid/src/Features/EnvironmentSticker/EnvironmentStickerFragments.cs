using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.Features.EnvironmentSticker.ViewModels;
using Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFill;
using Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerSelection;
using Torraria.Core.ViewModels;
using Torraria.Droid.Fragments;

namespace Torraria.Droid.Features.EnvironmentSticker
{
    /// <summary>
    /// The sticker products to choose from, in the main content frame and on the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, AddToBackStack = true)]
    public class EnvironmentStickerSelectionFragment : BaseFragment<EnvironmentStickerSelectionViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_environment_sticker_selection;

        public override bool ShowToolbarBackButton => true;
    }

    /// <summary>
    /// The licence plate to order for, as a dialog over the selection; it closes itself before the form opens.
    /// </summary>
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class EnvironmentStickerFragment : BaseDialogFragment<EnvironmentStickerViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_environment_sticker;
    }

    /// <summary>
    /// The order form of the chosen sticker, in the main content frame and on the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, AddToBackStack = true)]
    public class EnvironmentStickerFormFillFragment : BaseFragment<EnvironmentStickerFormFillViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_environment_sticker_form_fill;

        public override bool ShowToolbarBackButton => true;
    }
}
