/*
 * Displays a titled filter section holding a "from" picker and a "to" picker, each mirroring one
 * multi-choice form input model. Initialized finds the title, inflates the picker layout into the
 * section content and wires both picker clicks. After that, the model setters copy each model's
 * answer and answered state into its picker. A picker click runs the bound model's
 * SetMultipleTextValueCommand, and Dispose unhooks both clicks and drops every view and model
 * reference.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Droid.Features.Common.Views;
using static Android.Content.Res.Resources;

namespace Torraria.Droid.Features.Automarkt.AutomarktFilters.Views
{
    internal sealed class AutomarktFilterMinMaxView : CustomView
    {
        /// <summary>
        /// Stored before any picker check, so the click handler always uses whichever model was
        /// assigned last.
        /// </summary>
        private IMultiChoiceFormInputListItem _fromMultiChoiceFormInput;
        private MultipleChoicePickerView _fromPickerView;
        private View _minMaxPickers;
        private TextView _sectionTitle;
        private IMultiChoiceFormInputListItem _toMultiChoiceFormInput;
        private MultipleChoicePickerView _toPickerView;

        public AutomarktFilterMinMaxView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override int LayoutId => Resource.Layout.section_with_title_view;

        public string SectionTitle
        {
            // Reads as the empty string when the title view was not found or Initialized has not
            // run yet.
            get => _sectionTitle?.Text ?? string.Empty;
            set => _sectionTitle?.SetText(value, TextView.BufferType.Normal);
        }

        public string ToText
        {
            // The label lives inside the inflated picker layout and is looked up on every access;
            // nothing is cached.
            get => _minMaxPickers?.FindViewById<TextView>(Resource.Id.automarkt_filter_minmax_to_textview)?.Text ?? string.Empty;
            set
            {
                var textView = _minMaxPickers?.FindViewById<TextView>(Resource.Id.automarkt_filter_minmax_to_textview);
                if (textView == null) return;
                textView.SetText(value, TextView.BufferType.Normal);
                // Null or empty text collapses the label with Gone so it takes no space, and any
                // non-empty text makes it visible again.
                textView.Visibility = string.IsNullOrEmpty(value) ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        public IMultiChoiceFormInputListItem FromMultiChoiceFormInput
        {
            get => _fromMultiChoiceFormInput;
            set
            {
                // The picker is updated only if Initialized has already found it. Initialized does
                // not copy a stored model, so a model assigned earlier appears on screen only once
                // it is assigned again. Later changes inside the model are not picked up here.
                _fromMultiChoiceFormInput = value;
                if (_fromPickerView == null) return;
                // A null model resets the picker to empty text and the unanswered style.
                _fromPickerView.Answer = value?.Answer ?? string.Empty;
                _fromPickerView.IsAnswered = value?.IsAnswered ?? false;
            }
        }

        public IMultiChoiceFormInputListItem ToMultiChoiceFormInput
        {
            get => _toMultiChoiceFormInput;
            set
            {
                _toMultiChoiceFormInput = value;
                if (_toPickerView == null) return;
                _toPickerView.Answer = value?.Answer ?? string.Empty;
                _toPickerView.IsAnswered = value?.IsAnswered ?? false;
            }
        }

        protected override void Initialized(Context context, LayoutInflater layoutInflater, IAttributeSet attributeSet)
        {
            _sectionTitle = FindViewById<TextView>(Resource.Id.section_title);
            // Inflating with a null root means the layout root's own layout parameters are not
            // applied. A missing layout or picker throws a NullReferenceException that names the
            // field.
            _minMaxPickers = layoutInflater.Inflate(Resource.Layout.automarkt_filter_min_max_view, null) ?? throw new NullReferenceException(nameof(_minMaxPickers));
            _fromPickerView = _minMaxPickers.FindViewById<MultipleChoicePickerView>(Resource.Id.automarkt_filter_minmax_from) ?? throw new NullReferenceException(nameof(_fromPickerView));
            _toPickerView = _minMaxPickers.FindViewById<MultipleChoicePickerView>(Resource.Id.automarkt_filter_minmax_to) ?? throw new NullReferenceException(nameof(_toPickerView));
            _fromPickerView.Click += FromPickerClicked;
            _toPickerView.Click += ToPickerClicked;
            var sectionContent = FindViewById<RelativeLayout>(Resource.Id.section_content);
            // If section_content is missing, the pickers are created and wired but never attached.
            sectionContent?.AddView(_minMaxPickers);
        }

        private void ToPickerClicked(object sender, EventArgs e)
        {
            // Nothing happens when no model or no command is bound.
            ToMultiChoiceFormInput?.SetMultipleTextValueCommand?.Execute();
        }

        private void FromPickerClicked(object sender, EventArgs e)
        {
            FromMultiChoiceFormInput?.SetMultipleTextValueCommand?.Execute();
        }

        protected override void Dispose(bool disposing)
        {
            // Each unsubscribe has its own try, so a failure on the from picker does not skip the
            // to picker.
            try
            {
                if (_fromPickerView != null)
                    _fromPickerView.Click -= FromPickerClicked;
            }
            catch (Exception)
            {
                // ignored
            }

            try
            {
                if (_toPickerView != null)
                    _toPickerView.Click -= ToPickerClicked;
            }
            catch (Exception)
            {
                // ignored
            }

            // References are cleared whether or not disposing is true, and this happens before the
            // base class disposes.
            _minMaxPickers = null;
            _fromPickerView = null;
            _toPickerView = null;

            _fromMultiChoiceFormInput = null;
            _toMultiChoiceFormInput = null;

            _sectionTitle = null;

            base.Dispose(disposing);
        }
    }
}
