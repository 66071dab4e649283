/*
 * Clears the canvas and fills the whole width by height rectangle with a vertical teal-to-yellow
 * gradient shader from SkiaColors.
 */
using SkiaSharp;

namespace Torraria.Core.Skia
{
    public static class GreenGradientSkia
    {
        public static void OnPainting(SKCanvas canvas, float width, float height)
        {
            canvas.Clear();

            var paint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                BlendMode = SKBlendMode.SrcOver,
                IsAntialias = true,
                Shader = SkiaColors.VerticalTealToYellowGradient(width, height)
            };

            // The shader is sized to the same width and height, so the gradient spans the full
            // rectangle.
            canvas.DrawRect(new SKRect(0, 0, width, height), paint);
        }
    }
}
