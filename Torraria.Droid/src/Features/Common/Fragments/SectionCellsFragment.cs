/*
 * Builds a read-only text screen from SectionCellsViewModel's key/value pairs, with the toolbar
 * back button shown. After the base view is created, it creates one titled section per pair in
 * enumeration order. The key becomes the section title, and the value goes into a styled TextView
 * added as the section's content. An empty collection leaves the main layout with no sections.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Common;
using Torraria.Droid.Features.Common.Views;
using Torraria.Droid.Fragments;
using Torraria.Droid.Helpers;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Features.Common.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, AddToBackStack = true, EnterAnimation = Resource.Animation.slide_in_right, ExitAnimation = Resource.Animation.slide_out_left)]
    internal sealed class SectionCellsFragment : BaseFragment<SectionCellsViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_common_section_content;
        public override bool ShowToolbarBackButton => true;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // A layout without layoutMain fails immediately with NotFoundException instead of a
            // later null reference.
            var mainViewLayout = view.FindViewById<LinearLayout>(Resource.Id.layoutMain) ?? throw new Resources.NotFoundException();

            foreach (var keyValueText in ViewModel.KeyValueTexts)
            {
                // Sections are appended in the order KeyValueTexts yields them, so that
                // collection's order is the on-screen order.
                var titleSectionWithContentView = new TitleSectionWithContentView(Context)
                {
                    Title = keyValueText.Key
                };
                
                // Each value gets its own new TextView, because a view can have only one parent.
                var textView = CreateTextView();
                textView.Text = keyValueText.Value;
                
                titleSectionWithContentView.AddContentView(textView);
                mainViewLayout.AddView(titleSectionWithContentView);
            }
        }

        private TextView CreateTextView()
        {
            var textView = new TextView(Context);
            textView.SetBackgroundColor(ColorHelper.White);
            textView.SetTextColor(ColorHelper.MainText);
            var textSize = DimensionHelper.TextMedium;
            // The Px unit means DimensionHelper.TextMedium is used as a raw pixel size and is not
            // scaled again.
            textView.SetTextSize(Android.Util.ComplexUnitType.Px, DimensionHelper.TextMedium);
            textView.SetTypeface(FontHelper.GetFont("franklin_gothic_book_font.ttf"), TypefaceStyle.Normal);
            // The same medium margin is applied as padding on all four sides.
            textView.SetPadding(DimensionHelper.MarginMedium,DimensionHelper.MarginMedium, DimensionHelper.MarginMedium, DimensionHelper.MarginMedium);
            return textView;
        }
    }
}
