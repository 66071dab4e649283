/*
 * Date-picker form field that stores the chosen date and mirrors it into the inherited Answer
 * through the AsString extension. Its hint, maximum date and start date are plain change-notifying
 * settings that do not touch Answer.
 */
using System;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    internal class DateFormInputListItem : FormInputListItem, IDateFormInputListItem
    {
        public DateTime _date;
        public DateTime Date
        {
            get => _date;
            set
            {
                // The early return means setting the same date again raises no PropertyChanged and
                // leaves Answer untouched.
                if (DateTime.Equals(_date, value))
                {
                    return;
                }

                _date = value;
                RaisePropertyChanged();

                // Answer is refreshed only here, after a new date is stored, so it follows Date
                // but never MaxDate or StartDate.
                Answer = value.AsString();
            }
        }

        private string _hint;
        public string Hint
        {
            get => _hint;
            set
            {
                if (string.Equals(_hint, value))
                {
                    return;
                }

                _hint = value;
                RaisePropertyChanged();
            }
        }

        private DateTime _maxDate;
        /// <summary>
        /// MaxDate and StartDate are stored as given. Nothing here checks them against Date or
        /// against each other.
        /// </summary>
        public DateTime MaxDate
        {
            get => _maxDate;
            set
            {
                if (DateTime.Equals(_maxDate, value))
                {
                    return;
                }

                _maxDate = value;
                RaisePropertyChanged();
            }
        }

        private DateTime _startDate;
        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                if (DateTime.Equals(_startDate, value))
                {
                    return;
                }

                _startDate = value;
                RaisePropertyChanged();
            }
        }
    }
}
