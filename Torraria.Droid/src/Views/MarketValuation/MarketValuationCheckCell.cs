/*
 * Custom row view that pairs a label with a check box. Initialize inflates the row layout into
 * this view and caches both child views, and KeyText and ValueSelected read and write those views
 * directly. Each click on the box runs CheckCommand with the box's new checked state. Dispose
 * detaches the click handler and drops the cached views before the base class is disposed.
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
    public class MarketValuationCheckCell : RelativeLayout
    {
        private TextView _keyTextView;
        private CheckBox _valueCheckBox;

        public string KeyText 
        {
            get => _keyTextView.Text;
            set => _keyTextView.Text = value;
        }

        public bool ValueSelected
        {
            get => _valueCheckBox.Checked;
            set => _valueCheckBox.Checked = value;
        }

        /// <summary>
        /// Set by the owner after construction; while it is null, a click only toggles the box and
        /// nothing else runs.
        /// </summary>
        public IMvxCommand<bool> CheckCommand { get; set; }

        /// <summary>
        /// Every constructor ends in Initialize, so the child views exist whichever overload is
        /// used.
        /// </summary>
        public MarketValuationCheckCell (Context context) 
            : base (context)
        {
            Initialize (context);
        }

        public MarketValuationCheckCell (Context context, IAttributeSet attrs) 
            : base (context, attrs)
        {
            Initialize (context);
        }

        public MarketValuationCheckCell (Context context, IAttributeSet attrs, int defStyleAttr) 
            : base (context, attrs, defStyleAttr)
        {
            Initialize (context);
        }

        public MarketValuationCheckCell (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) 
            : base (context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize (context);
        }

        private void Initialize(Context context)
        {
            var layoutInflater = context.GetSystemService (Context.LayoutInflaterService) as MvxLayoutInflater;
            // Passing this view as the root with attach set to true adds the inflated children
            // here, which is what lets the FindViewById calls below find them.
            layoutInflater.Inflate(Resource.Layout.control_marketvaluation_check_cell, this, true);
            _keyTextView = FindViewById<TextView>(Resource.Id.cell_textView);
            _valueCheckBox = FindViewById<CheckBox>(Resource.Id.value_checkbox);
            _valueCheckBox.Click += ValueCheckBox_Click;
        }

        private void ValueCheckBox_Click(object sender, EventArgs e)
        {
            // The CheckBox has already toggled when Click fires, so the command gets the new
            // value: ticking an empty box passes true.
            CheckCommand?.Execute(_valueCheckBox.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            // An exception from removing the handler is discarded, so the fields are still cleared
            // and base.Dispose still runs.
            try
            {
                if(_valueCheckBox != null)
                {
                    _valueCheckBox.Click -= ValueCheckBox_Click;
                }
            }
            catch (Exception)
            {
            }
            _keyTextView = null;
            _valueCheckBox = null;
            base.Dispose(disposing);
        }
    }
}
