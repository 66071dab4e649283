/*
 * Presents a credit entry in the My Torraria section. The constructor inflates the credit cell
 * layout around the given view model and then binds it. As a result, the name text, the
 * information area and the buy button follow that view model.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts.Cells;
using Torraria.Droid.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    public class MyTorrariaSectionCreditCell : MvxView<IMyTorrariaSectionCreditCell>
    {
        public MyTorrariaSectionCreditCell(Context context, IAttributeSet attrs, IMyTorrariaSectionCreditCell viewModel)
            : base(context, attrs, Resource.Layout.view_my_torraria_section_credit_cell, viewModel)
        {
            // The base constructor has already inflated the layout at this point, so FindViewById
            // in BindData can locate the child views.
            BindData();
        }

        void BindData()
        {
            var nameTextsView = this.FindViewById<TextView>(Resource.Id.nAME_TEXT_VIEW);
            var buyCreditsButton = this.FindViewById<Button>(Resource.Id.buyCreditsButton);
            var informationCommandView = this.FindViewById<RelativeLayout>(Resource.Id.iNFORMATION_COMMAND_VIEW);

            var set = this.CreateBindingSet<MyTorrariaSectionCreditCell, IMyTorrariaSectionCreditCell>();

            set.Bind(nameTextsView).To(vm => vm.CreditName);
            // The RelativeLayout has no typed click property here, so the "Click" target is named
            // by string to run InformationCommand on tap.
            set.Bind(informationCommandView).For("Click").To(vm => vm.InformationCommand);
            // Without For(), the button's default binding target is used, which MvvmCross maps to
            // its click, so a tap runs BuyCreditsCommand.
            set.Bind(buyCreditsButton).To(vm => vm.BuyCreditsCommand);
            set.Bind(buyCreditsButton).For(v => v.Text).To(vm => vm.CreditAmount);

            // Nothing is bound until Apply runs; calling it last activates all four recorded
            // bindings together.
            set.Apply();
        }
    }
}
