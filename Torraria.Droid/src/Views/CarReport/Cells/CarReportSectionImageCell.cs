/*
 * Shows a single report image loaded from the view model's ImageUrl and opens its description
 * dialog when the image is tapped.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Extensions;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionImageCell : MvxView<ICarReportSectionImageCell>
    {

        public CarReportSectionImageCell(Context context, IAttributeSet attrs, ICarReportSectionImageCell carReportSection)
            : base(context, attrs, Resource.Layout.cell_car_report_section_image, carReportSection)
        {
            BindData();
        }

        private void BindData()
        {
            var image = FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.ReportImage);
            var set = this.CreateBindingSet<CarReportSectionImageCell, ICarReportSectionImageCell>();
            // The URL is bound to the cached image view's ImagePath, and that view is left to
            // fetch the image.
            set.Bind(image).For(v => v.ImagePath).To(vm => vm.ImageUrl);
            // Taps on the image run the cell's own DescriptionDialogCommand.
            set.Bind(image).For("Click").To(vm => vm.DescriptionDialogCommand);
            set.Apply();
        }
    }
}
