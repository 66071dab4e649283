/*
 * An abstract SkiaSharp canvas view that passes each paint to RoundedHeaderSkia, along with the
 * surface's pixel size and the subclass's ShowShadow value.
 */
using Android.Content;
using Android.Util;
using SkiaSharp.Views.Android;
using Torraria.Core.Skia;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// Draws the teal header with its curved bottom; subclasses choose whether it casts a shadow.
    /// </summary>
    public abstract class BaseTorrariaTealHeaderSKCanvasView : SKCanvasView
    {
        protected BaseTorrariaTealHeaderSKCanvasView(Context context) : base(context)
        {
        }

        protected BaseTorrariaTealHeaderSKCanvasView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected BaseTorrariaTealHeaderSKCanvasView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// This is read on every paint, so a change only shows once the view is invalidated and
        /// painted again.
        /// </summary>
        protected abstract bool ShowShadow { get; }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);
            // e.Info gives the surface size in pixels, not density-independent units, and the
            // header is drawn to fill it.
            RoundedHeaderSkia.OnPainting(e.Surface.Canvas, e.Info.Width, e.Info.Height, ShowShadow);
        }
    }
}
