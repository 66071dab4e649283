/*
 * Builds the header row of an expandable car report section: it binds the title and description
 * text, drives a magnifier icon from two premium flags, and then tints all three views by section
 * type. The icon's visibility follows IsPremiumContent, while its image follows IsInPremiumReport
 * through LockOpenImageValueConverter.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.Extensions;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionHeaderCell : MvxView<ICarReportExpandableSection>
    {
        public CarReportSectionHeaderCell(
            Context context,
            IAttributeSet attrs,
            ICarReportExpandableSection carReportExpandableSection) : 
            base(context, attrs, Resource.Layout.CarReportSectionHeaderCell, carReportExpandableSection)
        {
            BindData();
        }

        private void BindData()
        {
            var textViewSectionTitle = FindViewById<TextView>(Resource.Id.textViewSectionTitle);
            var textViewSectionDescription = FindViewById<TextView>(Resource.Id.textViewSectionDescription);
            var imageViewMagnifiyingView = FindViewById<ImageView>(Resource.Id.imageViewMagnifiyingView);

            var set = this.CreateBindingSet<CarReportSectionHeaderCell, ICarReportExpandableSection>();

            set.Bind(textViewSectionTitle).To(vm => vm.Title);
            set.Bind(textViewSectionDescription).To(vm => vm.Description);
            // This ImageView carries two separate bindings, and this one targets the custom
            // "ViewGoneBinding" with IsPremiumContent.
            set.Bind(imageViewMagnifiyingView)
                .For("ViewGoneBinding")
                .To(vm => vm.IsPremiumContent);

            // The converter turns the boolean IsInPremiumReport into the image to show, so the
            // same view can show either of two images.
            set.Bind(imageViewMagnifiyingView)
                .For("Image")
                .To(vm => vm.IsInPremiumReport)
                .WithConversion<LockOpenImageValueConverter>();

            set.Apply();
            // Colour is set once from ViewModel.SectionType after Apply and is not bound, so a
            // later change to SectionType would not recolour these three views.
            textViewSectionTitle.SetSectionElementColor(ViewModel.SectionType);
            textViewSectionDescription.SetSectionElementColor(ViewModel.SectionType);
            imageViewMagnifiyingView.SetSectionElementColor(ViewModel.SectionType);
        }
    }
}
