/*
 * Hosts an Android DatePicker whose layout depends on DatePickerStyleType: a spinner layout or a
 * calendar layout. Initialize inflates the chosen layout, finds the picker, reapplies the stored
 * min/max limits and attaches the shared date-changed listener. For spinners it also adds the
 * scroll listener. Changing the style clears the children and runs Initialize again. The limits
 * and the listener are kept in fields so they survive this re-inflation.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Enums;
using MvvmCross.Platforms.Android.Binding.Views;
using Plugin.CurrentActivity;

namespace Torraria.Droid.Features.Common.Views.DatePicker
{
    internal sealed class DatePickerView : MvxFrameControl
    {
        /// <summary>
        /// The limits are kept here as well as on the picker, because a new picker is inflated on
        /// every style change.
        /// </summary>
        private DateTime _maxDate;
        private DateTime _minDate;
      
        public Android.Widget.DatePicker DatePicker;
        public DatePickerDateChangedListener DatePickerDateChangedListener;
        
        public DateTime MaxDate
        {
            get => _maxDate;
            set
            {
                // DateTime.MinValue is ignored, so the default value cannot set a limit or clear
                // one that was set before.
                if (value == DateTime.MinValue) return;
                _maxDate = value;
                if (DatePicker != null)
                    DatePicker.MaxDate = GetLongDateTime(value);
            }
        }

        public DateTime MinDate
        {
            get => _minDate;
            set
            {
                if (value == DateTime.MinValue) return;
                _minDate = value;
                if (DatePicker != null)
                    DatePicker.MinDate = GetLongDateTime(value);
            }
        }

        private DatePickerStyleTypes _datePickerStyleType;

        public DatePickerStyleTypes DatePickerStyleType
        {
            get => _datePickerStyleType;
            set
            {
                if (_datePickerStyleType == value) return;
                _datePickerStyleType = value;
                // Changing the style discards the old picker and inflates a new one; setting the
                // same value does nothing.
                RemoveAllViews();
                Initialize(Context);
            }
        }


        public DatePickerView(Context context, IAttributeSet attrs) 
            : base(CrossCurrentActivity.Current.Activity, attrs)
        {
            Initialize(context);
        }

        public DatePickerView(int templateId, Context context, IAttributeSet attrs) 
            : base(templateId, context, attrs)
        {
            Initialize(context);
        }

        private void Initialize(Context context)
        {
            // Without a layout inflater, nothing is inflated and DatePicker keeps its previous
            // value.
            if (!(context.GetSystemService("layout_inflater") is LayoutInflater layoutInflater)) return;
            // Runs from the constructor and again whenever DatePickerStyleType changes.
            var layoutId = DatePickerStyleType == DatePickerStyleTypes.Spinner ? Resource.Layout.view_picker_date_spinner : Resource.Layout.view_picker_date_calendar;
            layoutInflater.Inflate(layoutId, this, true);
            DatePicker = FindViewById<Android.Widget.DatePicker>(Resource.Id.datePickerView);
            // These assignments push the stored limits onto the freshly inflated picker. On first
            // construction both fields still hold MinValue, so the setters return early.
            MinDate = _minDate;
            MaxDate = _maxDate;
            
            // The existing listener is reused across re-inflation, so handlers already subscribed
            // to DateChanged keep receiving events.
            DatePickerDateChangedListener = DatePickerDateChangedListener ?? new DatePickerDateChangedListener();

            DatePicker?.SetOnDateChangedListener(DatePickerDateChangedListener);
            
            if (DatePickerStyleType == DatePickerStyleTypes.Spinner)
            {
                // A new scroll listener is created for each spinner inflation and is registered on
                // that picker's tree observer.
                DatePicker?.ViewTreeObserver?.AddOnScrollChangedListener(
                    new DatePickerOnScrollChangeListener(DatePicker));
            }
        }

        protected override void Dispose(bool disposing)
        {
            DatePicker = null;
            DatePickerDateChangedListener = null;
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Converts to milliseconds since 1970-01-01 UTC as the Android picker expects; local and
        /// unspecified values are treated as local time.
        /// </summary>
        private static long GetLongDateTime(DateTime dateTime)
        {
            // For example, 1970-01-02 00:00 UTC minus the epoch is one day, which gives
            // 86,400,000.
            return (long) (dateTime.ToUniversalTime() - new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }
    }
}
