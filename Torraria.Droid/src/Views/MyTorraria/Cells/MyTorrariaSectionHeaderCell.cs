/*
 * Builds the header row of an account overview section: the base constructor inflates the header
 * layout and takes the view model, then the constructor binds icon, title, subtitle and expand
 * arrow to it. IsExpanded is driven from outside and turns the arrow and shows or hides the
 * section body. It stores nothing about the expanded state.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.Extensions;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    /// <summary>
    /// Header row of an account overview section, bound to an IMyTorrariaSectionHeaderCell view
    /// model.
    /// </summary>
    internal class MyTorrariaSectionHeaderCell : MvxView<IMyTorrariaSectionHeaderCell>
    {
        public MyTorrariaSectionHeaderCell(Context context, IAttributeSet attrs, IMyTorrariaSectionHeaderCell viewModel)
            : base(context, attrs, Resource.Layout.my_torraria_section_header_cell, viewModel)
        {
            // Runs after the base constructor, because the FindViewById lookups need the inflated
            // layout.
            BindData();
        }

        private void BindData()
        {
            var icon = FindViewById<ImageView>(Resource.Id.myTorrariaIconImage);
            var title = FindViewById<TextView>(Resource.Id.myTorrariaTitle);
            var subTitle = FindViewById<TextView>(Resource.Id.myTorrariaSubtitle);
            var expand = FindViewById<ImageView>(Resource.Id.sectionExpandIcon);

            // Bindings added to this set take effect only when Apply is called at the end.
            var set = this.CreateBindingSet<MyTorrariaSectionHeaderCell, IMyTorrariaSectionHeaderCell>();
            set.Bind(icon)
               .For("Image")
               .To(vm => vm.Icon)
               .WithConversion<IconToImageValueConverter>();
            set.Bind(title)
               .To(vm => vm.Title);
            set.Bind(subTitle)
               .To(vm => vm.SubTitle);
            // The subtitle has two bindings to SubTitle: the one above sets its text, and this one
            // targets the custom ViewGoneBinding property instead.
            set.Bind(subTitle)
               .For("ViewGoneBinding")
               .To(vm => vm.SubTitle);
            set.Bind(expand)
               .For("ViewGoneBinding")
               .To(vm => vm.IsExpandable);
            set.Apply();
        }

        /// <summary>
        /// Looks the views up again on every call instead of caching them. Gone also removes the
        /// section body from layout, so the row collapses to the header's height when the section
        /// is closed.
        /// </summary>
        public void IsExpanded(bool isExpanded)
        {
            var expand = FindViewById<ImageView>(Resource.Id.sectionExpandIcon);
            expand.AnimateRotation(isExpanded);

            var layout = FindViewById<FrameLayout>(Resource.Id.sectionLayout);
            layout.Visibility = isExpanded ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
