/*
 * An image gallery that inflates a layout holding a ViewPager, a tab strip and left and right
 * buttons, fills the pager from a list of image URLs and lets the buttons page through the images
 * in a loop. SetImages installs a new slider adapter and links the optional tab layout to the
 * pager, and the button handlers read the adapter's count to wrap around. Dispose detaches the
 * handlers and drops all references.
 */
using System;
using Android.Content;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Android.Runtime;
using Android.Util;
using Android.Views;
using System.Collections.Generic;
using Torraria.Droid.Adapters;
using Google.Android.Material.Tabs;

namespace Torraria.Droid.Views.CarReport.ListCells
{
    public class CarsViewPager : RelativeLayout
    {
        private ViewPager _viewPager;
        private Button _leftImageButton;
        private Button _rightImageButton;
        private List<string> _imageUrls;

        public CarsViewPager(Context context) : base(context)
        {
            Initialize();
        }

        public CarsViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CarsViewPager(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        public CarsViewPager(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize();
        }

        protected CarsViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        private void Initialize()
        {
            var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.cars_image_gallery, this);

            _viewPager = FindViewById<ViewPager>(Resource.Id.carImageViewPager);
            _leftImageButton = FindViewById<Button>(Resource.Id.carGalleryLeftButton);
            _rightImageButton = FindViewById<Button>(Resource.Id.carGalleryRightButton);

            _leftImageButton.Click += LeftImageButton_Click;
            _rightImageButton.Click += RightImageButton_Click;
        }

        internal void SetImages(List<string> imageUrls)
        {
            // This is an identity check: the same list instance is ignored, while a new list, even
            // with equal contents, builds a new adapter and resets the tabs.
            if (_imageUrls == imageUrls) return;

            _imageUrls = imageUrls;

            if (_viewPager != null)
            {
                _viewPager.Adapter = new ImageSliderAdapter(Context, imageUrls);
                var tabLayout = FindViewById<TabLayout>(Resource.Id.carImageTabLayout);
                // The tab layout is optional; when present, it mirrors the pager's pages and
                // selection.
                tabLayout?.SetupWithViewPager(_viewPager);            
            }
        }

        private void LeftImageButton_Click(object sender, EventArgs e)
        {
            // Before SetImages has supplied an adapter, a tap does nothing.
            if (_viewPager.Adapter == null) return;
            // Wraps backwards: with five images, a tap on the first page moves to index 4;
            // otherwise it moves to the previous index.
            if (_viewPager.CurrentItem == 0)
            {
                _viewPager.SetCurrentItem(_viewPager.Adapter.Count - 1, true);
            }
            else
            {
                _viewPager.SetCurrentItem(_viewPager.CurrentItem - 1, true);
            }
        }

        private void RightImageButton_Click(object sender, EventArgs e)
        {
            if (_viewPager.Adapter == null) return;
            // Wraps forwards: with five images, a tap on index 4 returns to index 0, and the true
            // argument animates the scroll.
            if (_viewPager.CurrentItem == _viewPager.Adapter.Count - 1)
            {
                _viewPager.SetCurrentItem(0, true);
            }
            else
            {
                _viewPager.SetCurrentItem(_viewPager.CurrentItem + 1, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Handler removal is best effort; any exception is ignored so the fields are still
            // cleared and base disposal still runs.
            try
            {
                if (_leftImageButton != null)
                {
                    _leftImageButton.Click -= LeftImageButton_Click;
                }

                if (_rightImageButton != null)
                {
                    _rightImageButton.Click -= RightImageButton_Click;
                }
            }
            catch (Exception)
            {
                // ignored
            }

            _leftImageButton = null;
            _rightImageButton = null;
            _viewPager = null;
            _imageUrls = null;
            base.Dispose(disposing);
        }
    }
}
