/*
 * Flashes a view by fading it fully in over 200 ms. When the fade-in ends, a 1000 ms fade-out is
 * queued that starts after a 3000 ms delay. A null view does nothing.
 */
using Android.Views;
using Java.Lang;

namespace Torraria.Droid.Animations
{
    public static class ErrorFlashAnimation
    {
        private const long FadeInDuration = 200;
        private const long FadeOutDuration = 1000;
        private const long FadeOutDelay = 3000;
        private const float FadeInAlpha = 1f;
        private const float FadeOutAlpha = 0f;

        public static void StartAnimation(View view)
        {
            // The zero start delay clears a 3000 ms delay left over from the previous flash's
            // fade-out.
            view?.Animate()
                ?.Alpha(FadeInAlpha)
                ?.SetDuration(FadeInDuration)
                ?.SetStartDelay(0)
                ?.WithEndAction(new Runnable(() =>
                {
                    view?.Animate()?.Alpha(FadeOutAlpha)?.SetDuration(FadeOutDuration)?.SetStartDelay(FadeOutDelay);
                }));

        }
    }
}
