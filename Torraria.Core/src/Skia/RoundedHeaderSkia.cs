/*
 * Paints a header in a vertical teal gradient whose lower edge bulges downward as a wide arc, with
 * an optional grey drop shadow. The shape is the union of a rectangle over the top three quarters
 * and an oval over the lower half. The oval overhangs each side by a quarter of the width, which
 * flattens the visible curve.
 */
using SkiaSharp;

namespace Torraria.Core.Skia
{
    public static class RoundedHeaderSkia
    {
        #region constants

        private static float ShadowBlur = 30;

        #endregion

        #region methods

        public static void OnPainting(SKCanvas canvas, float width, float height, bool showShadow)
        {
            canvas.Clear();
            // With a shadow, the shape is shortened by the blur scaled to screen density to leave
            // room for the shadow below; at density 2 this removes 60.
            height = showShadow ? height - ShadowBlur * SkiaHelpers.ScreenDensity() : height;

            var shadow = new SKColor(128, 128, 128, 255);
            // With no offset, a horizontal sigma of 0 and a vertical sigma of 30, the shadow
            // spreads only up and down.
            var dropShadowFilter = SKImageFilter.CreateDropShadow(0, 0, 0, ShadowBlur, shadow,
                SKDropShadowImageFilterShadowMode.DrawShadowAndForeground);

            var paint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SkiaColors.TorrariaTeal,
                BlendMode = SKBlendMode.SrcOver,
                IsAntialias = true,
                Shader = SkiaColors.VerticalTealToYellowGradient(width, height),
                ImageFilter = showShadow ? dropShadowFilter : null
            };

            var halfchordFactor = 0.25f;
            var oval = new SKPath();
            var halfChord = halfchordFactor * width;
            var originX = -halfChord;
            var horizonalMax = width + halfChord;

            var verticalMax = height;
            var halfVerticalMax = 0.5f * verticalMax;
            var originY = 0.75f * verticalMax;

            oval.AddOval(new SKRect(originX, halfVerticalMax, horizonalMax, verticalMax));

            var pathNoBottom = oval;

            var bottomRect = new SKPath();
            bottomRect.AddRect(new SKRect(0, 0, width, originY));

            // The union merges both parts into one path, so the gradient and shadow are applied
            // once to a single outline.
            pathNoBottom = pathNoBottom.Op(bottomRect, SKPathOp.Union);

            canvas.DrawPath(pathNoBottom, paint);
        }

        #endregion
    }
}
