/*
 * Animates a card's lift on Android by moving its Z translation to 8 when active or back to 1 when
 * not, over 300 ms with the fast-out-slow-in curve. A null activity or null view makes the call
 * return without doing anything.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.Animations;

namespace Torraria.Droid.Animations
{
    public static class CardAnimation
    {
        private const long AnimationDuration = 300;
        private const float CardActiveElevation = 8f;
        private const float CardInactiveElevation = 1f;
        public static void StartElevationAnimation(Activity activity, View view, bool active)
        {
            if (activity == null) return;
            if (view == null) return;
            // Only TranslationZ changes, so the view's own elevation is kept and the card's final
            // Z is that elevation plus 8 or 1.
            view.Animate()
                .TranslationZ(active ? CardActiveElevation : CardInactiveElevation)
                .SetDuration(AnimationDuration)
                .SetInterpolator(AnimationUtils.LoadInterpolator(activity, Android.Resource.Interpolator.FastOutSlowIn))
                .Start();
        }
    }
}
