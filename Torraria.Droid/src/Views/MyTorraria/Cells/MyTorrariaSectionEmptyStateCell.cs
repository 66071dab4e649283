/*
 * Builds the empty-state cell for a My Torraria section. The base class receives the layout and
 * view model, then BindData binds the title, subtitle and button to it in a single binding set
 * applied at the end.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Droid.Converters;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    public class MyTorrariaSectionEmptyStateCell : MvxView<IMyTorrariaSectionEmptyStateCell>
    {
        public MyTorrariaSectionEmptyStateCell(Context context, IAttributeSet attrs, IMyTorrariaSectionEmptyStateCell viewModel) : base(context, attrs, Resource.Layout.my_torraria_section_empty_state_cell, viewModel) => BindData();

        private void BindData()
        {
            var tvTitle = FindViewById<TextView>(Resource.Id.empty_state_title);
            var tvSubTitle = FindViewById<TextView>(Resource.Id.empty_state_subtitle);
            var btnButton = FindViewById<Button>(Resource.Id.button);

            var set = this.CreateBindingSet<MyTorrariaSectionEmptyStateCell, IMyTorrariaSectionEmptyStateCell>();

            // No For is given, so the TextView default target, Text, is used; the subtitle below
            // is bound the same way.
            set.Bind(tvTitle).To(vm => vm.Title);
            set.Bind(tvSubTitle).To(vm => vm.SubTitle);
            set.Bind(btnButton).For(v => v.Text).To(vm => vm.ButtonText);
            // ButtonCommand reaches the button's default Click target only after passing through
            // SearchOrLoginValueConverter.
            set.Bind(btnButton).To(vm => vm.ButtonCommand).WithConversion<SearchOrLoginValueConverter>();

            set.Apply();
        }
    }
}
