/*
 * Displays a border list item by passing the list_item_border layout and its IBorderListItemModel
 * to the base view, with no bindings of its own.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views.Cells
{
	public class BorderCell : MvxView<IBorderListItemModel>
	{
		public BorderCell(Android.Content.Context context, Android.Util.IAttributeSet attrs, IBorderListItemModel viewModel) : base(context, attrs, Resource.Layout.list_item_border, viewModel)
		{
		}
	}
}
