/*
 * Presents an icon with a title and an optional subtitle, keeping each value in a backing field
 * and pushing it to the matching child view when that view exists. Initialized finds the children,
 * throwing Resources.NotFoundException if one is missing, and then applies values from the
 * IconTitleDisclosureSubtitleView styleable. Values assigned before that are stored but not pushed
 * to the views, and the attribute values then overwrite them.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Droid.Extensions;

namespace Torraria.Droid.Features.Common.Views
{
    internal sealed class IconTitleDisclosureSubtitleView : CustomView
    {
        private const int TitleTextId = Resource.Id.disclosure_title_text;
        private const int SubtitleTextId = Resource.Id.disclosure_subtitle_text;

        /// <summary>
        /// This is nullable so that setting Icon to null leaves the current image untouched instead
        /// of setting a resource.
        /// </summary>
        private int? _icon;
        private ImageView _iconImageView;
        private string _subtitle;
        private TextView _subtitleTextView;
        private string _title;
        private TextView _titleTextView;

        public IconTitleDisclosureSubtitleView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override int LayoutId => Resource.Layout.icon_title_disclosure_subtitle_view;

        public int? Icon
        {
            get => _icon;
            set
            {
                _icon = value;
                if (_icon.HasValue) _iconImageView?.SetImageResource(_icon.Value);
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                if (_titleTextView is not null) _titleTextView.Text = _title;
            }
        }

        public string Subtitle
        {
            get => _subtitle;
            set
            {
                _subtitle = value;
                // The stored subtitle is kept even without a view. With a view, a null or empty
                // value collapses the line to Gone: "" hides it and "Details" shows it.
                if (_subtitleTextView is null) return;
                _subtitleTextView.Text = _subtitle;
                _subtitleTextView.Visibility =
                    string.IsNullOrEmpty(_subtitle) ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        protected override void Initialized(Context context, LayoutInflater layoutInflater, IAttributeSet attributeSet)
        {
            _iconImageView = FindViewById<ImageView>(Resource.Id.icon_image) ?? throw new Resources.NotFoundException();
            _titleTextView = FindViewById<TextView>(TitleTextId) ?? throw new Resources.NotFoundException();
            _subtitleTextView = FindViewById<TextView>(SubtitleTextId) ??
                                throw new Resources.NotFoundException();
            var typedArray = context.ObtainStyledAttributes(attributeSet, Resource.Styleable.IconTitleDisclosureSubtitleView);
            // A missing icon attribute yields 0 rather than null, so HasValue is true and
            // SetImageResource(0) is still called.
            Icon = typedArray.GetResourceId(0, 0);
            // The title is read from index 2 and the subtitle from index 1, so the styleable's
            // attribute order, not the property order, decides which index is which.
            Title = typedArray.GetString(2) ?? string.Empty;
            Subtitle = typedArray.GetString(1) ?? string.Empty;
        }
    }
}
