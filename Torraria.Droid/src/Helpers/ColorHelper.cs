using Android.App;
using Android.Graphics;
using AndroidX.Core.Content;

namespace Torraria.Droid.Helpers
{
    /// <summary>
    /// Colours for views built in code; resource colours are read from the application context.
    /// </summary>
    public static class ColorHelper
    {
        public static Color White => Color.White;

        public static Color MainText => GetColorFromResource(Resource.Color.primary_text_color);

        public static Color SubText => GetColorFromResource(Resource.Color.PrimaryTextColorAlpha);

        public static Color GetColorFromResource(int colorResourceId)
        {
            return new Color(ContextCompat.GetColor(Application.Context, colorResourceId));
        }
    }
}
