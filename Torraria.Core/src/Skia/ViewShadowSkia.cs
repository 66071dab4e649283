/*
 * Draws a white rectangle with a soft light-grey drop shadow, inset by margins so the shadow has
 * room to show inside the canvas.
 */
using SkiaSharp;

namespace Torraria.Core.Skia
{
    public static class ViewShadowSkia
    {
        #region constants

        private const float ShadowPercentage = 0.6f;

        #endregion

        #region methods

        public static void OnPainting(SKCanvas canvas, float width, float height, float horizontalMargin,
            float verticalMargin, float shadowSize = 16)
        {
            canvas.Clear();

            // Sizes arrive in device-independent units and are scaled to pixels; the default 16 at
            // density 2 gives a blur sigma of 16*0.6*2=19.2.
            shadowSize = shadowSize * ShadowPercentage * SkiaHelpers.ScreenDensity();
            horizontalMargin *= SkiaHelpers.ScreenDensity();
            verticalMargin *= SkiaHelpers.ScreenDensity();

            var left = horizontalMargin;
            var top = verticalMargin;
            // These values serve as the right and bottom edges of SKRect, so one margin is taken
            // from the far side.
            var horizontalMax = width - horizontalMargin;
            var verticalMax = height - verticalMargin;

            // With zero offset the shadow falls evenly on all sides, and DrawShadowAndForeground
            // keeps the white fill visible on top of it.
            var shadowFilter = SKImageFilter.CreateDropShadow(0, 0, shadowSize, shadowSize, SkiaColors.Shadow,
                SKDropShadowImageFilterShadowMode.DrawShadowAndForeground);

            var viewShadowFill = new SKColor(255, 255, 255, 255);
            var viewShadowFillPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = viewShadowFill,
                BlendMode = SKBlendMode.SrcOver,
                IsAntialias = true,
                ImageFilter = shadowFilter
            };

            canvas.DrawRect(new SKRect(left, top, horizontalMax, verticalMax), viewShadowFillPaint);
        }

        #endregion
    }
}
