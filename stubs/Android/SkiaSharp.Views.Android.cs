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
			var width = Width > 0 ? Width : metrics.WidthPixels;
			var height = Height > 0 ? Height : metrics.HeightPixels;
			var info = new SKImageInfo (width, height, SKImageInfo.PlatformColorType, SKAlphaType.Premul);
			using var surface = SKSurface.Create (info);
			if (IgnorePixelScaling)
				surface.Canvas.Scale (1 / metrics.Density);
			CanvasSize = info.Size;
			OnPaintSurface (new SKPaintSurfaceEventArgs (surface, IgnorePixelScaling
				? new SKImageInfo ((int) (width / metrics.Density), (int) (height / metrics.Density), info.ColorType, info.AlphaType)
				: info));
		}

		protected virtual void OnPaintSurface (SKPaintSurfaceEventArgs e)
		{
			PaintSurface?.Invoke (this, e);
		}
	}
}
