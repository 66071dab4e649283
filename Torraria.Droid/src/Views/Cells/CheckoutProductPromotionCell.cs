/*
 * Builds a checkout promotion cell from a layout resource and binds its icon, title, description
 * and button to an ICheckoutProductPromotionCell view model. The constructor passes the layout and
 * view model to the base class. BindData then looks up the child views by id and wires every
 * binding in one set, which takes effect on Apply.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels.Contracts;
using Torraria.Droid.Converters;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views.Cells
{
    public class CheckoutProductPromotionCell : MvxView<ICheckoutProductPromotionCell>
    {
        public CheckoutProductPromotionCell(Context context, IAttributeSet attrs, ICheckoutProductPromotionCell viewModel) : base(context, attrs, Resource.Layout.checkout_product_promotion_cell_layout, viewModel) => BindData();

        private void BindData()
        {
            var imgLeadingIcon = FindViewById<ImageView>(Resource.Id.checkout_promotion_leading_icon);
            var tvTitle = FindViewById<TextView>(Resource.Id.checkout_promotion_title);
            var tvDescription = FindViewById<TextView>(Resource.Id.checkout_promotion_description);
            var btnButton = FindViewById<Button>(Resource.Id.checkout_promotion_button);
            var layoutContainer = FindViewById<RelativeLayout>(Resource.Id.checkout_product_promo_cell_layout_container);

            var set = this.CreateBindingSet<CheckoutProductPromotionCell, ICheckoutProductPromotionCell>();

            // LeadingIcon drives two targets through different converters: the image itself, and
            // the custom ViewGoneBinding target.
            set.Bind(imgLeadingIcon).For("Image").To(vm => vm.LeadingIcon).WithConversion<TorrariaIconValueConverter>();
            set.Bind(imgLeadingIcon).For("ViewGoneBinding").To(vm => vm.LeadingIcon).WithConversion<HasIconValueConverter>();
            set.Bind(tvTitle).For(v => v.Text).To(vm => vm.Title);
            set.Bind(tvTitle).For("GoneIfStringEmptyBinding").To(vm => vm.Title);
            set.Bind(tvDescription).For(v => v.Text).To(vm => vm.SubTitle);
            set.Bind(tvDescription).For("GoneIfStringEmptyBinding").To(vm => vm.SubTitle);
            // The container's GoneIfStringEmptyBinding follows ButtonText rather than the button
            // view, so the whole container reacts to the button label, not just the button.
            set.Bind(layoutContainer).For("GoneIfStringEmptyBinding").To(vm => vm.ButtonText);
            // With no For, MvvmCross binds the Button's default target, its Click event, to the
            // command.
            set.Bind(btnButton).To(vm => vm.ButtonClickCommand);
            set.Bind(btnButton).For(v => v.Text).To(vm => vm.ButtonText);

            set.Apply();
        }
    }
}
