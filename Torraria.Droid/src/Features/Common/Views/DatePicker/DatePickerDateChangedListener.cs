/*
 * Adapts Android's native date-changed callback into a .NET event. Each change reported by the
 * picker is raised as DateChanged, with the picker as sender and the picker's year, month and day
 * in DateSetEventArgs.
 */
using System;
using Android.App;
using Android.Runtime;
using Android.Widget;
using Java.Interop;
using Java.Lang;

using Object = Java.Lang.Object;

namespace Torraria.Droid.Features.Common.Views.DatePicker
{
    public sealed class DatePickerDateChangedListener : Object, Android.Widget.DatePicker.IOnDateChangedListener, IJavaObject, IDisposable, IJavaPeerable
    {
        private DateTime? _lastDateSelected;
        
        public event EventHandler<DatePickerDialog.DateSetEventArgs> DateChanged;
        
        public void OnDateChanged(Android.Widget.DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // monthOfYear is passed on exactly as Android reports it, which is zero-based, so
            // January arrives as 0.
            DateChanged(view, new DatePickerDialog.DateSetEventArgs(year, monthOfYear, dayOfMonth));
        }
    }
}
