/*
 * Gives the shared ButtonCell its primary look by overriding only the background drawable and text
 * colour resource ids.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Droid.Views.Cells
{
	public class PrimaryButtonCell : ButtonCell
	{
		public PrimaryButtonCell(Android.Content.Context context, Android.Util.IAttributeSet attrs, IPrimaryButtonCell viewModel) : base(context, attrs, viewModel)
		{
		}

		protected override int BackgroundResource => Resource.Drawable.primary_loading_button_background;

		protected override int TextColor => Resource.Color.color_white;
	}
}
