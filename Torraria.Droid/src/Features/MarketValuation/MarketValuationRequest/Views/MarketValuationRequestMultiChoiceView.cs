/*
 * Shows a titled multiple-choice form field: a padded white container holding a picker that
 * displays the item's answer and answered state, placed inside the inflated layout's container.
 * The bound item can be set before or after Initialized runs, because both the setter and
 * Initialized copy its Answer and IsAnswered into the picker. Tapping the picker runs the item's
 * SetMultipleTextValueCommand, and the view never writes the answer back itself.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Droid.Features.Common.Views;
using Torraria.Droid.Helpers;
using System;

namespace Torraria.Droid.Features.MarketValuation.MarketValuationRequest.Views
{
    internal sealed class MarketValuationRequestMultiChoiceView : CustomView
    {
        #region Fields

        RelativeLayout _containerLayout;
        IMultiChoiceFormInputListItem _multiChoiceFormInput;
        MultipleChoicePickerView _pickerView;
        TextView _sectionTitle;

        #endregion

        #region Constructors

        public MarketValuationRequestMultiChoiceView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        #endregion

        protected override int LayoutId
        {
            get { return Resource.Layout.market_valuation_request_spinner_select_view; }
        }

        #region Properties

        public string SectionTitle
        {
            get => _sectionTitle?.Text ?? string.Empty;
            set => _sectionTitle?.SetText(value, TextView.BufferType.Normal);
        }

        /// <summary>
        /// The field is stored first because, if the picker does not exist yet, Initialized later
        /// reads the stored item to seed it. A null item resets the picker to an empty, unanswered
        /// state.
        /// </summary>
        public IMultiChoiceFormInputListItem MultiChoiceFormInput
        {
            get => _multiChoiceFormInput;
            set
            {
                _multiChoiceFormInput = value;

                if (_pickerView == null) return;

                _pickerView.Answer = value?.Answer ?? string.Empty;
                _pickerView.IsAnswered = value?.IsAnswered ?? false;
            }
        }

        #endregion

        /// <summary>
        /// If the inflated layout has no containerLayout, the picker is still built and wired to
        /// the click handler but is never added to the view tree.
        /// </summary>
        protected override void Initialized(Context context, LayoutInflater layoutInflater, IAttributeSet attributeSet)
        {
            _sectionTitle = FindViewById<TextView>(Resource.Id.sectionTitle);

            _pickerView = new MultipleChoicePickerView(context, null)
            {
                Answer = _multiChoiceFormInput?.Answer ?? string.Empty,
                IsAnswered = _multiChoiceFormInput?.IsAnswered ?? false
            };
            _pickerView.Click += PickerClicked;

            _containerLayout = new RelativeLayout(context);
            _containerLayout.SetPadding(DimensionHelper.MarginMedium, DimensionHelper.MarginMedium, DimensionHelper.MarginMedium, DimensionHelper.MarginMedium);
            _containerLayout.SetBackgroundColor(ColorHelper.White);
            _containerLayout.AddView(_pickerView);

            var principalContainer = FindViewById<RelativeLayout>(Resource.Id.containerLayout);
            principalContainer?.AddView(_containerLayout);
        }

        /// <summary>
        /// Either the item or its command may be null, and in that case the tap does nothing.
        /// </summary>
        void PickerClicked(object sender, EventArgs e)
        {
            MultiChoiceFormInput?.SetMultipleTextValueCommand?.Execute();
        }

        /// <summary>
        /// Any exception while unsubscribing is swallowed, so the finally block still clears every
        /// reference and calls the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (_pickerView != null) _pickerView.Click -= PickerClicked;
            }
            catch (Exception) { }
            finally
            {
                _containerLayout = null;
                _pickerView = null;
                _multiChoiceFormInput = null;
                _sectionTitle = null;
                base.Dispose(disposing);
            }
        }
    }
}
