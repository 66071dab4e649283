using Torraria.Droid.Extensions;

namespace Torraria.Droid.Helpers
{
    /// <summary>
    /// Margins and text size for views built in code, in pixels (converted from dp).
    /// </summary>
    public static class DimensionHelper
    {
        public static int MarginSmall => (int)8f.ToScreenDensity();

        public static int MarginMedium => (int)16f.ToScreenDensity();

        public static int TextMedium => (int)16f.ToScreenDensity();
    }
}
