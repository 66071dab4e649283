/*
 * Android view helpers for four jobs: scaling a float by screen density, coloring car-report
 * section elements by CarReportSectionType, running a rotate animation that keeps its end state,
 * and building tab-stopped text. In all three SetSectionElementColor overloads only the Danger
 * type changes anything; Normal and Warning leave the element as it is.
 */
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Torraria.Droid.Helpers;
using Java.Lang;
using Torraria.Dto.CarReports;
using Plugin.CurrentActivity;
using CarReportSectionType = Torraria.Dto.CarReports.CarReportSectionType;


namespace Torraria.Droid.Extensions
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Multiplies by the display density from Xamarin.Essentials, so 16 on a density-2.0 screen
        /// gives 32.
        /// </summary>
        public static float ToScreenDensity(this float value)
        {
            return (float)(value * Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Density);
        }

        public static void SetSectionElementColor(this TextView textView, CarReportSectionType carReportSectionType)
        {
            // A null TextView is ignored.
            if (textView == null)
                return;

			switch (carReportSectionType)
            {
                case CarReportSectionType.Normal:
					break;
				case CarReportSectionType.Danger:
                    textView.SetTextColor(ColorHelper.White);
                    break;
                case CarReportSectionType.Warning:
                    break;
            }
        }
        public static void SetSectionElementColor(this Android.Widget.ImageView imageView, CarReportSectionType carReportSectionType)
        {
            switch (carReportSectionType)
            {
                case CarReportSectionType.Normal:
                    break;
                case CarReportSectionType.Danger:
                    imageView.SetColorFilter(ColorHelper.White);
                    break;
                case CarReportSectionType.Warning:
                    break;
            }
        }
        public static void SetSectionElementColor(this View view, CarReportSectionType carReportSectionType, bool isInPremiumReport = false)
        {
            switch (carReportSectionType)
            {
                case CarReportSectionType.Normal:
                    break;
                case CarReportSectionType.Danger:
                    // Inside a premium report a danger section uses the tuxGreen color instead of
                    // the usual danger background.
                    if (isInPremiumReport)
                        view.SetBackgroundResource(Resource.Color.tuxGreen);
                    else
                        view.SetBackgroundResource(Resource.Color.dangerSectionBackground);
                    break;
                case CarReportSectionType.Warning:
                    break;
            }
        }
        /// <summary>
        /// Rotates the view about its center from fromDegrees to toDegrees when opening, and back
        /// when closing; with the defaults, opening turns 0 to 90 and closing 90 to 0 over 200 ms.
        /// </summary>
        public static void AnimateRotation(this View view, bool isOpen, long duration = 200, float fromDegrees = 0, float toDegrees = 90)
        {
            if (view == null)
                return;

            // Width and Height are integer pixels, so integer division gives the pivot: a 25 px
            // wide view pivots at x 12. A view not yet laid out has size 0 and so pivots at its
            // top-left corner.
            var rotateAnimationNegativePivotX = view.Width / 2;
            var rotateAnimationNegativePivotY = view.Height / 2;
            var rotate = isOpen ?
                new RotateAnimation(fromDegrees, toDegrees, rotateAnimationNegativePivotX, rotateAnimationNegativePivotY) :
                new RotateAnimation(toDegrees, fromDegrees, rotateAnimationNegativePivotX, rotateAnimationNegativePivotY);
            rotate.Duration = duration;
            // FillAfter keeps the final angle once the animation ends; without it the view would
            // snap back to where it started.
            rotate.FillAfter = true;
            view.StartAnimation(rotate);
        }

        public static SpannableStringBuilder GetTabText(this string text)
        {
            // With the Px unit, ApplyDimension returns 160 unchanged whatever the screen density.
            int leftSpace = (int)TypedValue.ApplyDimension(ComplexUnitType.Px, 160, Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.Resources.DisplayMetrics);
            var spannabel = new SpannableStringBuilder(text);
            // The tab stop spans the whole text, so text after a tab character starts 160 px from
            // the leading edge.
            spannabel.SetSpan(new Android.Text.Style.TabStopSpanStandard(leftSpace), 0, spannabel.Length(), SpanTypes.ExclusiveExclusive);
            return spannabel;
        }
    }
}
