/*
 * Custom row view showing a label and a tappable value text. Initialize inflates the row layout
 * into this view and caches the two text views, and KeyText and ValueText read and write them
 * directly. Tapping the value text runs SelectValueCommand when it is set and reports that it can
 * execute. Dispose detaches that tap handler and clears the cached views before base disposal.
 */
using Android.Content;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Util;
using Android.Widget;
using Android.Views;
using System;
using MvvmCross.Commands;

namespace Torraria.Droid.Views.MarketValuation
{
    public class MarketValuationMultiChoiceCell : RelativeLayout 
    {
        private TextView _keyTextView;
        private TextView _multiTextValueTextView;
        
        public string KeyText 
        {
            get => _keyTextView.Text;
            set => _keyTextView.Text = value;
        }

        public string ValueText 
        {
            get => _multiTextValueTextView.Text;
            set => _multiTextValueTextView.Text = value;
        }

        /// <summary>
        /// Runs with no parameter, and the cell reads no result from it, so ValueText changes only
        /// when the owner sets it.
        /// </summary>
        public IMvxAsyncCommand SelectValueCommand { get; set; }

        public MarketValuationMultiChoiceCell (Context context) 
            : base (context)
        {
            Initialize (context);
        }

        public MarketValuationMultiChoiceCell (Context context, IAttributeSet attrs) 
            : base (context, attrs)
        {
            Initialize (context);
        }

        public MarketValuationMultiChoiceCell (Context context, IAttributeSet attrs, int defStyleAttr) 
            : base (context, attrs, defStyleAttr)
        {
            Initialize (context);
        }

        public MarketValuationMultiChoiceCell (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) 
            : base (context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize (context);
        }

        private void Initialize(Context context)
        {
            var layoutInflater = context.GetSystemService (Context.LayoutInflaterService) as MvxLayoutInflater;
            // Attaching the inflated layout to this view is what makes the FindViewById lookups
            // below succeed.
            layoutInflater.Inflate(Resource.Layout.control_marketvaluation_multichoice_cell, this, true);
            _keyTextView = FindViewById<TextView>(Resource.Id.cell_textView);
            _multiTextValueTextView = FindViewById<TextView>(Resource.Id.value_textView);
            _multiTextValueTextView.Click += _multiTextValueTextView_Click;
        }

        private void _multiTextValueTextView_Click(object sender, EventArgs e)
        {
            // When the command is null, the null from CanExecute becomes false through ?? and
            // nothing runs. Otherwise Execute starts the async command, and the handler does not
            // wait for it to finish.
            if (SelectValueCommand?.CanExecute() ?? false)
                SelectValueCommand.Execute();
        }

        protected override void Dispose(bool disposing)
        {
            // An exception from unhooking the tap handler is swallowed, so the views are still
            // released and base.Dispose still runs.
            try
            {
                if (_multiTextValueTextView != null)
                {
                    _multiTextValueTextView.Click -= _multiTextValueTextView_Click;
                }
            }
            catch (Exception)
            {
            }
            _keyTextView = null;
            _multiTextValueTextView = null;
            base.Dispose(disposing);
        }
    }
}
