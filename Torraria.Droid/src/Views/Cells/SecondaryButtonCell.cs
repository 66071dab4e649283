/*
 * Gives the shared ButtonCell its secondary look by overriding only the background drawable and
 * text colour resource ids.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Droid.Views.Cells
{
	public class SecondaryButtonCell : ButtonCell
	{
		public SecondaryButtonCell(Android.Content.Context context, Android.Util.IAttributeSet attrs, ISecondaryButtonCell viewModel) : base(context, attrs, viewModel)
		{
		}

		protected override int BackgroundResource => Resource.Drawable.secondary_loading_button_background;

		protected override int TextColor => Resource.Color.color_dark;
	}
}
