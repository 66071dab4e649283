/*
 * Displays a bullet-point list item: the model's Text is bound to the text view through the
 * TypefaceColonBold target, and its Icon passes through TorrariaIconValueConverter before being
 * set as the image.
 */
using Android.Widget;

using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Droid.Converters;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views.Cells
{
	public class BulletPointCell : MvxView<IBulletPointListitemModel>
	{
		public BulletPointCell(Android.Content.Context context, Android.Util.IAttributeSet attrs, IBulletPointListitemModel viewModel) : base(context, attrs, Resource.Layout.list_item_bullet_point, viewModel) => BindData();

		private void BindData()
		{
			var txtText = FindViewById<TextView>(Resource.Id.TxtText);
			var imgIcon = FindViewById<ImageView>(Resource.Id.ImgIcon);

			var bindingSet = this.CreateBindingSet<BulletPointCell, IBulletPointListitemModel>();

			bindingSet
				.Bind(txtText)
				.For("TypefaceColonBold")
				.To(vm => vm.Text);

			bindingSet
				.Bind(imgIcon)
				.For("Image")
				.To(vm => vm.Icon)
				.WithConversion<TorrariaIconValueConverter>();

			// The two bindings take effect only once Apply is called.
			bindingSet.Apply();
		}
	}
}
