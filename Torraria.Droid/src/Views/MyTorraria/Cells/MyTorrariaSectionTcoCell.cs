/*
 * Renders one cost-of-ownership row showing an emblem, make and model, monthly cost and a license
 * plate. The constructor passes layout and view model to the MvvmCross base view, then BindData
 * finds each child view by id and binds it to a model property in one binding set applied at the
 * end.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using FFImageLoading.Cross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    public class MyTorrariaSectionTcoCell : MvxView<ITotalCostOfOwnershipListItemModel>
    {
        public MyTorrariaSectionTcoCell(Context context, IAttributeSet attrs, ITotalCostOfOwnershipListItemModel viewModel)
            : base(context, attrs, Resource.Layout.CELL_MYFINNIK_TCO, viewModel)
        {
            BindData();
        }

        void BindData()
        {
            var emblemImage = FindViewById<MvxCachedImageView>(Resource.Id.emblemImage);
            var makeAndModelTextView = FindViewById<TextView>(Resource.Id.makeAndModelTextView);
            var tcoCostTextView = FindViewById<TextView>(Resource.Id.tcoCostTextView);
            var licensePlateSKCanvasView = FindViewById<LicensePlateSKCanvasView>(Resource.Id.licensePlateSKCanvasView);
            var cellLinearLayout = FindViewById<LinearLayout>(Resource.Id.cellLinearLayout);

            var set = this.CreateBindingSet<MyTorrariaSectionTcoCell, ITotalCostOfOwnershipListItemModel>();
            // The FFImageLoading cached image view loads its picture from the path bound to
            // ImageUrl.
            set.Bind(emblemImage).For(v => v.ImagePath).To(vm => vm.ImageUrl);
            set.Bind(makeAndModelTextView).For(v => v.Text).To(vm => vm.MakeAndModel);
            set.Bind(tcoCostTextView).For(v => v.Text).To(vm => vm.MonthlyCosts);
            // The plate canvas view takes the plate number through its own LicensePlateNumber
            // property rather than as text.
            set.Bind(licensePlateSKCanvasView).For(v => v.LicensePlateNumber).To(vm => vm.LicensePlateNumber);
            // BindClick on the row's root layout makes a tap anywhere in the cell run
            // SelectedCommand.
            set.Bind(cellLinearLayout).For(b => b.BindClick()).To(vm => vm.SelectedCommand);
            set.Apply();
        }
    }
}
