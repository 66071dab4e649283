/*
 * A TextView whose OdometerReading setter stores the number and writes it as the view's text.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// Shows an odometer reading.
    /// </summary>
    public class OdometerView : TextView
    {
        private int _odometerReading;

        public OdometerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int OdometerReading
        {
            get => _odometerReading;
            set
            {
                _odometerReading = value;
                // int.ToString uses the current culture and adds no grouping separators, so 123456
                // shows as "123456".
                Text = value.ToString();
            }
        }
    }
}
