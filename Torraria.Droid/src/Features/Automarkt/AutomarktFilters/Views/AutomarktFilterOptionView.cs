/*
 * Renders one selectable filter option from its view model. The constructor reads the option's
 * text and selected flag once and styles a text view from them. A tap anywhere on the option
 * layout is forwarded to the view model's command. Dispose detaches that tap handler before the
 * base view is disposed.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.Features.Automarkt.ViewModels;
using Torraria.Droid.Features.Common.Views;
using Torraria.Droid.Helpers;

namespace Torraria.Droid.Features.Automarkt.AutomarktFilters.Views
{
    internal sealed class AutomarktFilterOptionView : CustomView
    {
        /// <summary>
        /// This view model is read once in SetState; later changes to Value or IsSelected are not
        /// redrawn by this view.
        /// </summary>
        private readonly AutomarktFilterOptionViewModel _automarktFilterOptionViewModel;
        private RelativeLayout _filterOptionLayout;

        public AutomarktFilterOptionView(Context context, IAttributeSet attrs, AutomarktFilterOptionViewModel automarktFilterOptionViewModel) 
            : base(context, attrs)
        {
            _automarktFilterOptionViewModel = automarktFilterOptionViewModel;
            SetState();
        }

        protected override int LayoutId => Resource.Layout.cell_filter_option;
        
        private void SetState()
        {
            var textViewValue = FindViewById<TextView>(Resource.Id.textViewValue);
            _filterOptionLayout = FindViewById<RelativeLayout>(Resource.Id.layoutFilterOption);

            // If either child view is missing from the layout, nothing is styled and no click
            // handler is attached.
            if (textViewValue == null || _filterOptionLayout == null) return;

            textViewValue.Text = _automarktFilterOptionViewModel.Value;
            // Selected options get white text on the green button background; unselected ones get
            // SubText-coloured text on the plain button background.
            textViewValue.SetTextColor(_automarktFilterOptionViewModel.IsSelected ? ColorHelper.White : ColorHelper.SubText);
            textViewValue.SetBackgroundResource(_automarktFilterOptionViewModel.IsSelected ? Resource.Mipmap.bg_button_green : Resource.Mipmap.bg_button);
            // The handler is attached once per construction and is removed again in Dispose.
            _filterOptionLayout.Click += OptionSelected;
        }

        private void OptionSelected(object sender, EventArgs e)
        {
            // The view only forwards the tap; what selection means is up to the command.
            _automarktFilterOptionViewModel.OptionSelectedCommand.Execute();
        }

        protected override void Dispose(bool disposing)
        {
            // Any exception while unsubscribing is swallowed, so the field is still cleared and
            // the base disposal still runs.
            try
            {
                if (_filterOptionLayout != null) _filterOptionLayout.Click -= OptionSelected;
            }
            catch (Exception)
            {
            }

            // The field is released, then the base view is disposed.
            _filterOptionLayout = null;
            base.Dispose(disposing);
        }
    }
}
