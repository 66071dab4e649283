// Stand-in of SkiaSharp.Views.Android (SKCanvasView) for the app (005), over the served SkiaSharp package.
// Invalidate() paints at once: a raster surface of the view's size (the screen's size while the view has not been
// laid out) is made and PaintSurface is raised on it, so the app's own drawing code runs. Nothing is shown.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace SkiaSharp.Views.Android
{
	public class SKPaintSurfaceEventArgs : EventArgs
	{
		public SKPaintSurfaceEventArgs (SKSurface surface, SKImageInfo info)
		{
			Surface = surface;
			Info = info;
		}

		public SKSurface Surface { get; }

		public SKImageInfo Info { get; }
	}

	public class SKCanvasView : View
	{
		public SKCanvasView (Context context) : base (context)
		{
		}

		public SKCanvasView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public SKCanvasView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected SKCanvasView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

		public SKSize CanvasSize { get; private set; }

		public bool IgnorePixelScaling { get; set; }

		public override void Invalidate ()
		{
			var metrics = Resources?.DisplayMetrics ?? new DisplayMetrics ();
			var info = new SKImageInfo (Width > 0 ? Width : metrics.WidthPixels, Height > 0 ? Height : metrics.HeightPixels, SKImageInfo.PlatformColorType, SKAlphaType.Premul);
			using var surface = SKSurface.Create (info);
			// Ignoring pixel scaling, the app draws in device-independent units on the same pixels.
			if (IgnorePixelScaling) {
				surface.Canvas.Scale (metrics.Density);
				info = info.WithSize ((int) (info.Width / metrics.Density), (int) (info.Height / metrics.Density));
			}
			CanvasSize = info.Size;
			OnPaintSurface (new SKPaintSurfaceEventArgs (surface, info));
		}

		protected virtual void OnPaintSurface (SKPaintSurfaceEventArgs e)
		{
			PaintSurface?.Invoke (this, e);
		}
	}
}
