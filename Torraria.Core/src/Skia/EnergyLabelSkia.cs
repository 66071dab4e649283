/*
 * Paints an energy label badge: a filled shape in the label's colour, with a flat left side and an
 * arrow point on the right. GetEnergyLabelColor maps the letters A to G to a fixed green-to-red
 * scale, and any other value gets grey.
 */
using SkiaSharp;

namespace Torraria.Core.Skia
{
    public static class EnergyLabelSkia
    {
        /// <summary>
        /// Each getter builds its colour on every access. The RGB values run from green for A to
        /// red for G.
        /// </summary>
        public static SKColor EnergyLabelA => new SKColor(87, 160, 94);
        public static SKColor EnergyLabelB => new SKColor(136, 181, 93);
        public static SKColor EnergyLabelC => new SKColor(199, 212, 91);
        public static SKColor EnergyLabelD => new SKColor(253, 241, 85);
        public static SKColor EnergyLabelE => new SKColor(228, 186, 74);
        public static SKColor EnergyLabelF => new SKColor(200, 118, 57);
        public static SKColor EnergyLabelG => new SKColor(186, 58, 48);
        public static SKColor EnergyLabelUnknown => new SKColor(154, 154, 154);

        /// <summary>
        /// Defaults to "A" when no label is passed. The arrow tip takes a horizontal length of
        /// height/2. For width 100 and height 40, the points are (0,0), (80,0), (100,20), (80,40)
        /// and (0,40).
        /// </summary>
        public static void OnPainting(SKCanvas canvas, float width, float height, string energyLabel = "A")
        {
            // Clears first so that a repaint leaves no earlier shape behind.
            canvas.Clear();

            var color = GetEnergyLabelColor(energyLabel);

            var abbreviationWidth = width - (height / 2);
            var arrowSideMidPoint = height / 2;

            var paint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = color,
                BlendMode = SKBlendMode.SrcOver,
            };

            var energyLabelAbbreviationPath = new SKPath();

            energyLabelAbbreviationPath.MoveTo(new SKPoint(0, 0));
            energyLabelAbbreviationPath.LineTo(new SKPoint(abbreviationWidth, 0));
            energyLabelAbbreviationPath.LineTo(new SKPoint(width, arrowSideMidPoint));
            energyLabelAbbreviationPath.LineTo(new SKPoint(abbreviationWidth, height));
            energyLabelAbbreviationPath.LineTo(new SKPoint(0, height));

            // must be closed so that we don't get a diagonal line
            energyLabelAbbreviationPath.LineTo(new SKPoint(0, 0));

            canvas.DrawPath(energyLabelAbbreviationPath, paint);
        }

        public static SKColor GetEnergyLabelColor(string energyLabel)
        {
            // The match is exact and case-sensitive, so "a", "A+", an empty string or null all
            // fall to the default grey.
            switch (energyLabel)
            {
                case "A":
                    return EnergyLabelA;
                case "B":
                    return EnergyLabelB;
                case "C":
                    return EnergyLabelC;
                case "D":
                    return EnergyLabelD;
                case "E":
                    return EnergyLabelE;
                case "F":
                    return EnergyLabelF;
                case "G":
                    return EnergyLabelG;
                default:
                    return EnergyLabelUnknown;
            }
        }
    }
}
