/*
 * Builds a text button for one market valuation option and keeps it in step with the option view
 * model. The constructor sets the text and colours, then listens to PropertyChanged so that a
 * change of Selection repaints the button. A tap runs the option's command. Dispose removes both
 * handlers and drops the reference.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.MarketValuation;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Droid.Helpers;

namespace Torraria.Droid.Features.MarketValuation.MarketValuationRequest.Views
{
    /// <summary>
    /// One vehicle option button: it shows the option's name, is highlighted while the option is
    /// installed, follows selection changes and runs the option's command when tapped.
    /// </summary>
    internal sealed class MarketValuationRequestOptionView : TextView
    {
        private MarketValuationRequestOptionViewModel _option;

        public MarketValuationRequestOptionView(Context context, IAttributeSet attrs, MarketValuationRequestOptionViewModel option)
            : base(context, attrs)
        {
            _option = option;
            Text = option.DisplayName;
            SetState();
            _option.PropertyChanged += OptionPropertyChanged;
            Click += OptionClicked;
        }

        private void SetState()
        {
            // Only the Installed selection is highlighted; every other selection value gets the
            // plain text colour and background.
            var installed = _option.Selection == MarketValuationRequestOptionSelection.Installed;
            SetTextColor(installed ? ColorHelper.White : ColorHelper.SubText);
            SetBackgroundResource(installed ? Resource.Mipmap.bg_button_green : Resource.Mipmap.bg_button);
        }

        private void OptionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MarketValuationRequestOptionViewModel.Selection)) SetState();
        }

        private void OptionClicked(object sender, EventArgs e)
        {
            // The null-conditional calls make a tap after Dispose, when _option is null, do
            // nothing.
            _option?.OptionSelectedCommand?.Execute();
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooking stops the view model from keeping this view referenced through the
            // handler.
            if (_option != null) _option.PropertyChanged -= OptionPropertyChanged;
            Click -= OptionClicked;
            _option = null;
            base.Dispose(disposing);
        }
    }
}
