/*
 * Keeps a spinner-style DatePicker scrollable inside scrolling screens. When registered on the
 * picker's view tree observer, every scroll change makes each ScrollView ancestor stop
 * intercepting touch events, so the drag stays with the picker.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Torraria.Droid.Features.Common.Views.DatePicker
{
    internal sealed class DatePickerOnScrollChangeListener : Java.Lang.Object, ViewTreeObserver.IOnScrollChangedListener, IJavaObject, IDisposable, IJavaPeerable
    {
        private readonly Android.Widget.DatePicker _datePicker;

        public void OnScrollChanged()
        {
            // Only true is ever passed here; this listener never re-enables interception.
            RequestDisallowParentInterceptTouchEvent(_datePicker, true);
        }

        public DatePickerOnScrollChangeListener(Android.Widget.DatePicker datePickerView)
        {
            _datePicker = datePickerView;
        }

        private static void RequestDisallowParentInterceptTouchEvent(View v, bool disallowIntercept)
        {
            // The walk climbs parent by parent and stops when a parent is not a ViewGroup, which
            // is the case at the top of the hierarchy. Every ScrollView found on the way is
            // affected, not just the nearest one.
            for (var tmpView = v; tmpView.Parent is ViewGroup; tmpView = (tmpView.Parent as View))
            {
                if (tmpView.Parent is ScrollView)
                {
                    ((ViewGroup) tmpView.Parent).RequestDisallowInterceptTouchEvent(disallowIntercept);
                }
            }
        }
    }
}
