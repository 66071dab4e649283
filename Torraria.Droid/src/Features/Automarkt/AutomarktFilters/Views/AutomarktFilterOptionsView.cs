/*
 * Shows a titled, horizontally scrolling row of filter option views. Assigning FilterOptions
 * rebuilds the row. The first rebuild creates a padded horizontal LinearLayout inside a
 * HorizontalScrollView in the section content, and every rebuild clears that layout and adds one
 * AutomarktFilterOptionView per option. Initialized only finds the title view.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.Features.Automarkt.ViewModels;
using Torraria.Droid.Features.Common.Views;
using Torraria.Droid.Helpers;
using static Android.Content.Res.Resources;

namespace Torraria.Droid.Features.Automarkt.AutomarktFilters.Views
{
    internal sealed class AutomarktFilterOptionsView : CustomView
    {
        private List<AutomarktFilterOptionViewModel> _filterOptions;
        private LinearLayout _horizontalLinearLayout;
        private TextView _sectionTitle;

        public AutomarktFilterOptionsView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public List<AutomarktFilterOptionViewModel> FilterOptions
        {
            // Creates an empty list on first read, or after null was assigned, so callers never
            // get null. Adding items to the returned list does not rebuild the row; only assigning
            // the property does.
            get => _filterOptions ?? (_filterOptions = new List<AutomarktFilterOptionViewModel>());
            set
            {
                _filterOptions = value;
                UpdateFilterOptions();
            }
        }

        protected override int LayoutId => Resource.Layout.section_with_title_view;

        public string SectionTitle
        {
            get => _sectionTitle?.Text ?? string.Empty;
            set => _sectionTitle?.SetText(value, TextView.BufferType.Normal);
        }

        private void UpdateFilterOptions()
        {
            // Built once and reused, so later calls only replace its children.
            if (_horizontalLinearLayout == null)
            {
                var horizontalScrollView = new HorizontalScrollView(Context);
                _horizontalLinearLayout = new LinearLayout(Context)
                {
                    Orientation = Orientation.Horizontal
                };
                _horizontalLinearLayout.SetPadding(
                    DimensionHelper.MarginMedium,
                    DimensionHelper.MarginMedium,
                    DimensionHelper.MarginMedium,
                    DimensionHelper.MarginMedium
                );

                horizontalScrollView.AddView(_horizontalLinearLayout);
                var sectionContent = FindViewById<RelativeLayout>(Resource.Id.section_content);
                // If section_content is missing, the row is still built but never shown.
                sectionContent?.AddView(horizontalScrollView);
                sectionContent?.SetBackgroundColor(ColorHelper.White);
            }

            _horizontalLinearLayout.RemoveAllViews();
            // An empty list leaves the row cleared.
            if (FilterOptions.Count == 0) return;
            foreach (var filterOpt in FilterOptions)
            {
                // Without a Context no option views are created, so the row stays empty.
                if (Context == null) continue;
                var filterOptView = new AutomarktFilterOptionView(Context, null, filterOpt);
                _horizontalLinearLayout.AddView(filterOptView);
                // Every option is followed by a Space of MarginMedium width, including the last
                // one, so three options give six children.
                var space = new Space(Context);
                space.SetMinimumWidth(DimensionHelper.MarginMedium);
                _horizontalLinearLayout.AddView(space);
            }
        }

        protected override void Initialized(Context context, LayoutInflater layoutInflater, IAttributeSet attributeSet)
        {
            _sectionTitle = FindViewById<TextView>(Resource.Id.section_title);
        }
    }
}
