/*
 * Pages through a list of image strings in a ViewPager and keeps a "current/total" counter in step
 * with it. Initialized finds the counter and the pager and subscribes to page changes. Assigning
 * Images installs a new ImageSliderAdapter and resets the counter to the first page.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Droid.Adapters;
using AndroidX.ViewPager.Widget;
using static Android.Content.Res.Resources;

namespace Torraria.Droid.Features.Common.Views
{
    internal sealed class ImagePagerView : CustomView
    {
        private TextView _imageCountTextView;
        private List<string> _images;
        private ViewPager _viewPager;

        public ImagePagerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override int LayoutId => Resource.Layout.image_slider_view;

        public List<string> Images
        {
            get => _images;
            set
            {
                _images = value;
                SetupViewPagerImages();
            }
        }

        protected override void Initialized(Context context, LayoutInflater layoutInflater, IAttributeSet attributeSet)
        {
            _imageCountTextView = FindViewById<TextView>(Resource.Id.tv_image_count) ?? throw new NotFoundException();

            if (_viewPager == null)
                _viewPager = FindViewById<ViewPager>(Resource.Id.vp_slider) ?? throw new NotFoundException();

            _viewPager.PageSelected += ViewPagerOnPageSelected;
        }

        private void ViewPagerOnPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            SetImageCount(e.Position);
        }

        private void SetImageCount(int position)
        {
            if (_imageCountTextView == null) return;

            // Position is zero-based, so the third of five images reads "3/5", and an empty list
            // reads "1/0".
            _imageCountTextView.Text = $@"{position + 1}/{_images?.Count}";
        }

        private void SetupViewPagerImages()
        {
            // Images assigned before Initialized has found the pager are stored but not shown
            // until they are assigned again.
            if (Context == null || _images == null || _viewPager == null) return;

            var pagerAdapter = new ImageSliderAdapter(Context, _images);
            _viewPager.Adapter = pagerAdapter;

            SetImageCount(0);
        }
    }
}
