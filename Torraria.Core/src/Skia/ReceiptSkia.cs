/*
 * Draws a white receipt with a grey drop shadow and a row of round bites along its top and bottom
 * edges. It makes a rectangle inset by the shadow size, then subtracts 11 ovals along each edge
 * with path difference operations, and paints the result once with a drop-shadow filter.
 */
using SkiaSharp;

namespace Torraria.Core.Skia
{
    public static class ReceiptSkia
    {
        /// <summary>
        /// Inset kept free on every side so the blurred shadow is not clipped at the canvas edge.
        /// It is also the shadow's blur sigma.
        /// </summary>
        private static readonly float ShadowSize = 5;

        private static readonly float AmountNotches = 11f;

        public static void OnPainting(SKCanvas canvas, float width, float height)
        {
            canvas.Clear();

            var startX = ShadowSize;
            var startY = ShadowSize;
            var containerWidth = width - ShadowSize * 2;
            var containerHeight = height - ShadowSize * 2;

            // Splits the width into 23 equal slots: 11 notches and 12 gaps. For width 240,
            // containerWidth is 230 and notchRadius is 10.
            var notchRadius = containerWidth / (AmountNotches * 2 + 1);
            var halfNotchRadius = notchRadius / 2;

            // The body starts half a notch below the notch tops, so each oval sticks halfway out
            // and cuts a half-round bite. With the numbers above, the top is 10 and the bottom is
            // 85.
            var notchesStartY = startY + halfNotchRadius;
            var notchesEndY = containerHeight - halfNotchRadius;

            var color = new SKColor(128, 128, 128, 255);

            // A zero offset spreads the grey shadow evenly around the shape, and the white body is
            // drawn over it.
            var shadow = SKImageFilter.CreateDropShadow(
                0f, 0f, ShadowSize, ShadowSize,
                color, SKDropShadowImageFilterShadowMode.DrawShadowAndForeground);

            var shadowsPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = new SKColor(255, 255, 255, 255),
                BlendMode = SKBlendMode.SrcOver,
                IsAntialias = true,
                ImageFilter = shadow

            };

            var receiptContainerPath = new SKPath();

            receiptContainerPath.AddRect(new SKRect(startX, notchesStartY, containerWidth, notchesEndY),
                SKPathDirection.Clockwise);

            //notches on the top
            for (var index = 0; index < AmountNotches; index++)
            {
                // Notches sit in every other slot after the first gap, so for notchRadius 10 they
                // span x from 15 to 25, 35 to 45, and so on up to 215 to 225.
                var notchStartX = notchRadius * (index * 2) + notchRadius + startX;
                var notchStartY = startY;

                var notchEndX = notchStartX + notchRadius;
                var notchEndY = notchStartY + notchRadius;

                var notchPath = new SKPath();
                notchPath.AddOval(new SKRect(notchStartX, notchStartY, notchEndX, notchEndY), SKPathDirection.Clockwise);

                // Each difference returns a new path, which replaces the old one, so all the bites
                // build up on one shape.
                receiptContainerPath = receiptContainerPath.Op(notchPath, SKPathOp.Difference);
            }

            //notches on the bottom
            for (var index = 0; index < AmountNotches; index++)
            {
                var notchStartX = notchRadius * (index * 2) + notchRadius + startX;
                // The bottom ovals run from containerHeight minus notchRadius to containerHeight,
                // which is 80 to 90 in the example. That straddles the body's bottom edge at 85.
                var notchStartY = containerHeight - notchRadius;

                var notchEndX = notchStartX + notchRadius;
                var notchEndY = containerHeight;

                var notchPath = new SKPath();

                notchPath.AddOval(new SKRect(notchStartX, notchStartY, notchEndX, notchEndY), SKPathDirection.Clockwise);

                receiptContainerPath = receiptContainerPath.Op(notchPath, SKPathOp.Difference);
            }

            canvas.DrawPath(receiptContainerPath, shadowsPaint);
        }
    }
}
