using Android.Graphics;

namespace Torraria.Droid.Helpers
{
    /// <summary>
    /// Span that draws its part of the text in the given typeface.
    /// </summary>
    public class CustomTypefaceSpan : Java.Lang.Object
    {
        public CustomTypefaceSpan(Typeface typeface)
        {
            Typeface = typeface;
        }

        public Typeface Typeface { get; }
    }
}
