/*
 * Twin of TorrariaTealHeaderSKCanvasView over the same base class, passing each constructor
 * straight through and fixing ShowShadow to true.
 */
using Android.Content;
using Android.Util;
using SkiaSharp;

namespace Torraria.Droid.Views
{
    public class TorrariaTealHeaderShadowSKCanvasView : BaseTorrariaTealHeaderSKCanvasView
    {
        /// <summary>
        /// Usual Android view constructor forms, for creation in code or inflation from layout XML.
        /// </summary>
        public TorrariaTealHeaderShadowSKCanvasView(Context context) : base(context)
        {
        }

        public TorrariaTealHeaderShadowSKCanvasView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TorrariaTealHeaderShadowSKCanvasView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected override bool ShowShadow => true;
    }
}
