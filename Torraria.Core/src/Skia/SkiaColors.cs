/*
 * Provides shared Skia colours as properties that build a new SKColor on each read, plus a factory
 * for a vertical gradient shader.
 */
using SkiaSharp;

namespace Torraria.Core.Skia
{
    public static class SkiaColors
    {
        public static SKColor Shadow => new SKColor(230, 230, 230, 210);

        public static SKColor DarkShadow => new SKColor(196, 196, 196, 210);
        public static SKColor TorrariaTeal => new SKColor(1, 176, 174);

        public static SKColor TorrariaTealEndGradient => new SKColor(121, 193, 150);

        public static SKColor TorrariaTealMidGradient => new SKColor(46, 183, 166);

        public static SKShader VerticalTealToYellowGradient(float width, float height)
        {
            // Runs from TorrariaTeal at the top to TorrariaTealMidGradient at the bottom;
            // positions 0 and 1 span the given height, and Clamp holds the end colours outside it.
            var colors = new[] {TorrariaTeal, TorrariaTealMidGradient};

            var colorPos = new[] {0f, 1f};

            var sweepGradient = SKShader.CreateLinearGradient(new SKPoint(width / 2, 0), new SKPoint(width / 2, height),
                colors, colorPos, SKShaderTileMode.Clamp);

            return sweepGradient;
        }
    }
}
