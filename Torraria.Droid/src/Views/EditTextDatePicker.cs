using System;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// A date field: tapping it opens the date picker dialog, and the field shows the picker's
    /// date (short date form of the current culture) whenever it changes.
    /// </summary>
    public class EditTextDatePicker : EditText, DatePicker.IOnDateChangedListener
    {
        public EditTextDatePicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            DatePicker = new DatePickerDialog(context);
            DatePicker.DatePicker.SetOnDateChangedListener(this);
            // The date is picked, not typed.
            Focusable = false;
            Click += (sender, args) => DatePicker.Show();
        }

        public DatePickerDialog DatePicker { get; }

        public void OnDateChanged(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // Android counts months from 0.
            Text = new DateTime(year, monthOfYear + 1, dayOfMonth).ToString("d");
        }
    }
}
