using Android.Graphics;

namespace Torraria.Droid.Helpers
{
    /// <summary>
    /// Typefaces by font file name, such as "franklin_gothic_book_font.ttf".
    /// </summary>
    public static class FontHelper
    {
        public static Typeface GetFont(string fontFileName)
        {
            return Typeface.Create(fontFileName, TypefaceStyle.Normal);
        }
    }
}
