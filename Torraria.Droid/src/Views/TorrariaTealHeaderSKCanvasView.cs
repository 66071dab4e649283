/*
 * Subclass of BaseTorrariaTealHeaderSKCanvasView that passes each constructor straight to the base
 * and only changes ShowShadow, fixing it to false.
 */
using Android.Content;
using Android.Util;
using SkiaSharp;

namespace Torraria.Droid.Views
{
    public class TorrariaTealHeaderSKCanvasView : BaseTorrariaTealHeaderSKCanvasView
    {
        public TorrariaTealHeaderSKCanvasView(Context context) : base(context)
        {
        }

        public TorrariaTealHeaderSKCanvasView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TorrariaTealHeaderSKCanvasView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// The sole difference from TorrariaTealHeaderShadowSKCanvasView, which returns true here.
        /// </summary>
        protected override bool ShowShadow => false;
    }
}
