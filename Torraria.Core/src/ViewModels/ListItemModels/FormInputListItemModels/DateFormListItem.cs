/*
 * Form row for picking a date, holding the chosen date plus a hint, picker style, maximum date and
 * start date for the view to bind to. Each setter returns early when the value is unchanged and
 * raises a change notification otherwise. The date setter also writes the inherited Answer, so the
 * form sees the date as text.
 */
using System;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Enums;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    internal class DateFormListItem :  FormInputListItem, IDateFormListItem
    {
        private DateTime _date;
        private string _hint;
        private DatePickerStyleTypes _datePickerStyleType;
        private DateTime _maxDate;
        private DateTime _startDate;

        public DateTime Date
        {
            get => _date;
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so a local and a UTC value
                // with the same ticks count as equal and leave Answer untouched.
                if (DateTime.Equals(_date, value)) return;
                _date = value;
                RaisePropertyChanged(() => Date);
                // Answer is refreshed only on a real change: a new item starts at
                // DateTime.MinValue, so assigning MinValue leaves Answer as it was.
                Answer = value.AsString();
            }
        }

        public string Hint
        {
            get => _hint;
            set
            {
                // Ordinal comparison treats two nulls as equal, so clearing an already empty hint
                // raises no notification.
                if (string.Equals(_hint, value, StringComparison.Ordinal)) return;
                _hint = value;
                RaisePropertyChanged(() => Hint);
            }
        }

        public DatePickerStyleTypes DatePickerStyleType
        {
            get => _datePickerStyleType;
            set
            {
                if (_datePickerStyleType == value) return;
                _datePickerStyleType = value;
                RaisePropertyChanged(() => DatePickerStyleType);
            }
        }

        public DateTime MaxDate
        {
            get => _maxDate;
            set
            {
                if (DateTime.Equals(_maxDate, value)) return;
                _maxDate = value;
                RaisePropertyChanged(() => MaxDate);
            }
        }

        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                if (DateTime.Equals(_startDate, value)) return;
                _startDate = value;
                RaisePropertyChanged(() => StartDate);
            }
        }
    }
}
