// Stand-in of the Android host (Mono.Android): Android.Animation types for the app (005). Nothing is animated.
using Android.Runtime;

namespace Android.Animation
{
	public enum LayoutTransitionType
	{
		ChangeAppearing = 0,
		ChangeDisappearing = 1,
		Appearing = 2,
		Disappearing = 3,
		Changing = 4,
	}

	public interface ITimeInterpolator : IJavaObject
	{
		float GetInterpolation (float input);
	}

	public class LayoutTransition : Java.Lang.Object
	{
		/// <summary>
		/// Only flags are kept; Android would also animate.
		/// </summary>
		readonly bool [] enabled = { true, true, true, true, false };

		public void EnableTransitionType (LayoutTransitionType transitionType) => enabled [(int) transitionType] = true;

		public void DisableTransitionType (LayoutTransitionType transitionType) => enabled [(int) transitionType] = false;

		public bool IsTransitionTypeEnabled (LayoutTransitionType transitionType) => enabled [(int) transitionType];
	}
}
