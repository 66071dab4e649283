/*
 * Two-way binding between a DateTime view-model property and the DatePicker inside a
 * DatePickerView. Incoming dates are pushed into the picker with the 1-based .NET month turned
 * into the picker's 0-based month. Date changes reported by the view's listener are turned back
 * into a DateTime and raised to the view model, unless they equal the date raised last.
 */
using Android.App;
using Torraria.Droid.Features.Common.Views.DatePicker;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;


namespace Torraria.Droid.Bindings
{
    internal sealed class DatePickerBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "DatePicker";

        private readonly DatePickerView _datePickerView;

        /// <summary>
        /// Last date raised to the view model; a repeated report of that same date is not raised
        /// again.
        /// </summary>
        private DateTime? _lastDateSelected;

        public DatePickerBinding(DatePickerView view) : base(view)
        {
            this._datePickerView = view;
        }

        public override Type TargetType => typeof(DateTime);

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        public override void SetValue(object value)
        {
            if (!(value is DateTime dateTime))
                return;

            // MinValue, the default of an unset DateTime, counts as no date and leaves the picker
            // unchanged.
            if (dateTime == DateTime.MinValue)
                return;

            // The month is 0-based here, so March 15 is sent as (year, 2, 15).
            _datePickerView.DatePicker?.UpdateDate(dateTime.Year, dateTime.Month - 1, dateTime.Day);
        }

        public override void SubscribeToEvents()
        {
            // Without a picker or a listener nothing is subscribed, and picker changes then never
            // reach the view model.
            if (_datePickerView.DatePicker == null)
                return;

            if (_datePickerView.DatePickerDateChangedListener == null)
                return;

            _datePickerView.DatePickerDateChangedListener.DateChanged += Date_Picker_Date_Changed;
        }

        private void Date_Picker_Date_Changed(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Back from 0-based: e.Month 2 becomes March.
            var selectedDate = new DateTime(e.Year, e.Month + 1, e.DayOfMonth);

            if (_lastDateSelected != null && selectedDate == _lastDateSelected.GetValueOrDefault())
                return;

            _lastDateSelected = selectedDate;
            FireValueChanged(selectedDate);
        }
    }
}
