using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torraria.Droid.Features.Common.Views
{
    /// <summary>
    /// Base of views with their own layout. The constructor inflates LayoutId into the view and
    /// then calls Initialized, before the subclass constructor body runs.
    /// </summary>
    internal abstract class CustomView : FrameLayout
    {
        protected CustomView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var layoutInflater = LayoutInflater.From(context);
            layoutInflater.Inflate(LayoutId, this, true);
            Initialized(context, layoutInflater, attrs);
        }

        protected abstract int LayoutId { get; }

        /// <summary>
        /// Called once the layout is inflated, to find the child views.
        /// </summary>
        protected virtual void Initialized(Context context, LayoutInflater layoutInflater, IAttributeSet attributeSet)
        {
        }

        protected T FindViewByIdOrThrowNotFoundException<T>(int id) where T : View
        {
            return FindViewById<T>(id) ?? throw new Resources.NotFoundException();
        }

        /// <summary>
        /// Null or empty text sets the view to Gone; other text is shown.
        /// </summary>
        protected static void SetTextOrHideIfTextIsNullOrEmpty(TextView textView, string text)
        {
            if (textView == null) return;
            if (string.IsNullOrEmpty(text))
            {
                textView.Visibility = ViewStates.Gone;
                return;
            }

            textView.Text = text;
            textView.Visibility = ViewStates.Visible;
        }
    }
}
