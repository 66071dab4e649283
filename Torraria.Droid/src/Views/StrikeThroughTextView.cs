using Android.Content;
using Android.Util;
using Android.Widget;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// Text view for a price that no longer applies, shown beside the new price.
    /// </summary>
    public class StrikeThroughTextView : TextView
    {
        public StrikeThroughTextView(Context context) : base(context)
        {
        }

        public StrikeThroughTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
