/*
 * Titled section container whose content area holds at most one view, which callers supply through
 * AddContentView.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using static Android.Content.Res.Resources;

namespace Torraria.Droid.Features.Common.Views
{
    internal sealed class TitleSectionWithContentView : CustomView
    {
        private RelativeLayout _sectionContent;
        private TextView _sectionTitle;
        private string _title;

        /// <summary>
        /// For creating the view from code, without XML attributes.
        /// </summary>
        public TitleSectionWithContentView(Context context) : base(context, null)
        {
        }

        public TitleSectionWithContentView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override int LayoutId => Resource.Layout.section_with_title_view;

        public string Title
        {
            get => _title;
            set
            {
                // Stored even before Initialized, but Initialized does not copy it to the title
                // view, so the title shows only when assigned afterwards.
                _title = value;
                if (_sectionTitle != null) _sectionTitle.Text = value;
            }
        }

        public void AddContentView(View view)
        {
            // Replaces any previous content, and does nothing before Initialized.
            if (_sectionContent == null) return;
            _sectionContent.RemoveAllViews();
            _sectionContent.AddView(view);
        }

        protected override void Initialized(Context context, LayoutInflater layoutInflater, IAttributeSet attributeSet)
        {
            // Both views are required; a layout without either one throws NotFoundException.
            _sectionTitle = FindViewById<TextView>(Resource.Id.section_title) ?? throw new NotFoundException();
            _sectionContent = FindViewById<RelativeLayout>(Resource.Id.section_content) ?? throw new NotFoundException();
        }
    }
}
