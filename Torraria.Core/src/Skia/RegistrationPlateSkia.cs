/*
 * Draws a yellow vehicle registration plate with rounded corners, a blue band at its left end, and
 * the plate number or a faint placeholder centred in the space to the right of the band. The
 * drawing area is first fitted to a fixed 5.2:1 width-to-height ratio and centred vertically in
 * the canvas. Layers are painted in order: yellow body, then text, then the blue band and its
 * rounded left corner, so the blue covers anything drawn beneath it.
 */
using Torraria.Services.Extensions;
using SkiaSharp;

namespace Torraria.Core.Skia
{
    public static class RegistrationPlateSkia
    {
        #region constants

        private const float RadiusPercentOfHeight = 0.16f;
        private const float TextPercentageSize = 0.7f;
        private const float HeightToWidthRatio = 5.2f;

        #endregion

        #region methods

        public static void OnPainting(SKCanvas canvas, float width,
            float height, string text, string placeholder, float percentBlueArea = 0.1f)
        {
            canvas.Clear();
            // Null or empty text becomes empty so the placeholder branch can run; any other text
            // is reformatted for display by the extension method.
            text = string.IsNullOrEmpty(text) ? string.Empty : text.ToDisplayLicensePlateNumber();
            var origHeight = height;
            var origWidth = width;

            var maxWidthForHeight = width / HeightToWidthRatio;
            var maxHeightForWidth = height * HeightToWidthRatio;

            // Fits the plate to 5.2:1. For a 520x50 canvas, 520/5.2=100 is above 50, so width
            // becomes 50*5.2=260. For 260x100, 260/5.2=50 is not above 100 but 100*5.2=520 is
            // above 260, so height becomes 50.
            if (maxWidthForHeight > height)
            {
                width = maxHeightForWidth;
            }
            else if (maxHeightForWidth > width)
            {
                height = maxWidthForHeight;
            }

            // The corner radius is 16% of the fitted height, so a height of 50 gives 8.
            var cornerRadius = height * RadiusPercentOfHeight;

            var inset = 0;
            var halfStroke = 0.5f * inset;

            var originX = 0;
            // Only the vertical slack is centred, and the plate stays at the left edge. Fitting
            // 260x100 to 260x50 gives originY 25.
            var originY = (origHeight - height) * 0.5f;

            var horizontalMax = width - inset;
            var verticalMax = height - inset;
            var insetLeft = halfStroke;
            var insetRight = horizontalMax;
            // Used as the right edge of the rounded corner rectangle drawn last, two corner radii
            // from the left.
            var insetTop = insetLeft + cornerRadius * 2;

            // With width 260 and radius 8, 10% gives 26, minus 8 leaves 18, so the band runs from
            // x=8 to x=26 and blueBoxWidth is 26.
            var blueHorizontalMax = percentBlueArea * horizontalMax - cornerRadius;
            var blueLeft = insetLeft + cornerRadius;
            var blueRight = blueLeft + blueHorizontalMax;

            var blueBoxWidth = cornerRadius + blueHorizontalMax;

            var remainingHorizontalMax = horizontalMax - blueBoxWidth;
            var textSize = verticalMax * TextPercentageSize;

            // The text is centred in the area right of the band: with width 260 and band width 26,
            // the remaining 234 puts the centre at 26+117=143.
            var textOriginX = insetLeft + blueBoxWidth + remainingHorizontalMax / 2;
            // Sits 15% of the height above the plate bottom, and the baseline actually drawn is 5%
            // higher; with originY 25 and height 50 these are 67.5 and 65.
            var textOriginY = originY + verticalMax - 0.15f * verticalMax;
            var placeholderTextOriginY = textOriginY - 0.05f * verticalMax;

            var originalInsetRight = originX + horizontalMax;
            var originalInsetBottom = originY + verticalMax;

            var lightGreyOpaqueFill = new SKColor(230, 230, 230, 255);
            var greyOpaqueFillPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = lightGreyOpaqueFill,
                BlendMode = SKBlendMode.SrcOver,
                IsAntialias = true
            };

            var yellowFill = new SKColor(255, 228, 0, 255);
            var yellowFillPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = yellowFill,
                BlendMode = SKBlendMode.SrcOver,
                IsAntialias = true
            };

            canvas.DrawRoundRect(new SKRect(insetLeft, originY, originalInsetRight, originalInsetBottom), cornerRadius,
                cornerRadius, yellowFillPaint);

            if (!string.IsNullOrEmpty(text))
            {
                var textFill = new SKColor(0, 0, 0, 255);
                var textPaint = new SKPaint
                {
                    Color = textFill,
                    IsAntialias = true,
                    Typeface = SkiaHelpers.GetTypeface(SkiaHelpers.RegistrationPlateFontNL),
                    TextSize = textSize,
                    TextAlign = SKTextAlign.Center
                };
                canvas.DrawText(text, textOriginX, placeholderTextOriginY, textPaint);
            }
            else if (!string.IsNullOrEmpty(placeholder))
            {
                // An alpha of 20 out of 255 makes the placeholder a faint version of the real text
                // colour.
                var placeholderFill = new SKColor(0, 0, 0, 20);
                var placeholderPaint = new SKPaint
                {
                    Color = placeholderFill,
                    IsAntialias = true,
                    Typeface = SkiaHelpers.GetTypeface(SkiaHelpers.RegistrationPlateFontNL),
                    TextSize = textSize,
                    TextAlign = SKTextAlign.Center
                };
                canvas.DrawText(placeholder, textOriginX, placeholderTextOriginY, placeholderPaint);
            }

            var blueFill = new SKColor(2, 107, 226, 255);
            var blueFillPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = blueFill,
                BlendMode = SKBlendMode.SrcOver,
                IsAntialias = true
            };

            // The band has square corners and spans the plate's full height between blueLeft and
            // blueRight.
            canvas.DrawRect(new SKRect(blueLeft, originY, blueRight, originalInsetBottom), blueFillPaint);

            var blueFillCornerPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = blueFill,
                BlendMode = SKBlendMode.SrcOver,
                IsAntialias = true
            };

            // This rounded rectangle runs from the left edge to two radii in, filling the strip
            // left of the band and giving the plate rounded left corners in blue.
            canvas.DrawRoundRect(new SKRect(insetLeft, originY, insetTop, originalInsetBottom), cornerRadius,
                cornerRadius, blueFillCornerPaint);
        }

        #endregion
    }
}
