/*
 * A canvas view that redraws whenever EnergyLabel is assigned. The setter stores the text and
 * invalidates the view, and the next paint passes it, with the surface's pixel size, to
 * EnergyLabelSkia.
 */
using Android.Content;
using Android.Util;
using SkiaSharp.Views.Android;
using Torraria.Core.Skia;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// Draws the energy label arrow in the colour of the label letter (A to G).
    /// </summary>
    public class EnergyLabelSKCanvasView : SKCanvasView
    {
        private string _energyLabel;

        public EnergyLabelSKCanvasView(Context context) : base(context)
        {
        }

        public EnergyLabelSKCanvasView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string EnergyLabel
        {
            get => _energyLabel;
            set
            {
                _energyLabel = value;
                // Invalidate schedules a new paint, even when the same value is assigned again;
                // without it the old arrow would stay until something else redraws the view.
                Invalidate();
            }
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);
            EnergyLabelSkia.OnPainting(e.Surface.Canvas, e.Info.Width, e.Info.Height, EnergyLabel);
        }
    }
}
