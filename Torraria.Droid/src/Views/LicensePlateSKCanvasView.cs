/*
 * A canvas view that holds the plate number and the placeholder text. Each setter stores its value
 * and invalidates the view, and each paint passes both values, with the surface's pixel size, to
 * RegistrationPlateSkia. Which text to show is left to that drawing code.
 */
using Android.Content;
using Android.Util;
using SkiaSharp.Views.Android;
using Torraria.Core.Skia;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// Draws a registration plate with the plate number, or the faint placeholder while there is
    /// no number. Setting either value redraws the plate.
    /// </summary>
    public class LicensePlateSKCanvasView : SKCanvasView
    {
        private string _licensePlateNumber;
        private string _licensePlatePlaceholder;

        public LicensePlateSKCanvasView(Context context) : base(context)
        {
        }

        public LicensePlateSKCanvasView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string LicensePlateNumber
        {
            get => _licensePlateNumber;
            set
            {
                _licensePlateNumber = value;
                // The view is redrawn on every assignment, even of the same value, so a bound
                // change shows at the next paint.
                Invalidate();
            }
        }

        public string LicensePlatePlaceholder
        {
            get => _licensePlatePlaceholder;
            set
            {
                _licensePlatePlaceholder = value;
                // This also invalidates, so a placeholder assigned after the number still redraws
                // the plate.
                Invalidate();
            }
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);
            // Both strings are passed as they are, null included.
            RegistrationPlateSkia.OnPainting(e.Surface.Canvas, e.Info.Width, e.Info.Height, LicensePlateNumber, LicensePlatePlaceholder);
        }
    }
}
