/*
 * Shows an icon, a label and a value from a single inflated layout, filled through its properties
 * or from XML attributes read while initializing. The children are looked up once in Initialized,
 * which throws Resources.NotFoundException when any is absent.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Droid.Extensions;

namespace Torraria.Droid.Features.Common.Views
{
    internal sealed class IconLabelValueView : CustomView
    {
        private ImageView _iconImageView;
        private TextView _labelTextView;
        private TextView _valueTextView;

        public IconLabelValueView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override int LayoutId => Resource.Layout.icon_label_value_view;

        public int Icon
        {
            get => _iconImageView?.SourceLayoutResId ?? 0;
            set => _iconImageView?.SetImageResource(value);
        }

        public string Label
        {
            get => _labelTextView?.Text ?? string.Empty;
            set => _labelTextView?.SetText(value, TextView.BufferType.Normal);
        }

        public string Value
        {
            get => _valueTextView?.Text ?? string.Empty;
            set => _valueTextView?.SetText(value, TextView.BufferType.Normal);
        }

        protected override void Initialized(Context context, LayoutInflater layoutInflater, IAttributeSet attributeSet)
        {
            _iconImageView = FindViewById<ImageView>(Resource.Id.icon_image) ?? throw new Resources.NotFoundException();
            _labelTextView = FindViewById<TextView>(Resource.Id.label_text) ?? throw new Resources.NotFoundException();
            _valueTextView = FindViewById<TextView>(Resource.Id.value_text) ?? throw new Resources.NotFoundException();
            // Attributes are read by index within the IconLabelValueView styleable. Index 0 is a
            // resource id that defaults to 0 when unset, and indexes 1 and 2 are strings, where a
            // missing string becomes empty rather than null.
            var typedArray = context.ObtainStyledAttributes(attributeSet, Resource.Styleable.IconLabelValueView);
            // These assignments go through the properties after the lookups above, so each setter
            // reaches its child view instead of being skipped by the null checks.
            Icon = typedArray.GetResourceId(0, 0);
            Label = typedArray.GetString(1) ?? string.Empty;
            Value = typedArray.GetString(2) ?? string.Empty;
        }
    }
}
