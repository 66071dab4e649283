/*
 * Builds a car report row that shows a header, a thumb rating of up to three icons and a tappable
 * explanation area, all bound to an ICarReportSectionThumbRatingCell model. ThumbCount decides
 * which icons are visible, and IsPositive decides which picture they show.
 */
using Android.Content;
using Android.Runtime;
using MvvmCross.Binding.BindingContext;
using Android.Util;
using MvvmCross.Platforms.Android.Views;
using Android.Widget;
using MvvmCross.Base;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionThumbRatingCell : MvxView<ICarReportSectionThumbRatingCell>
    {
        public CarReportSectionThumbRatingCell(Context context, IAttributeSet attrs, ICarReportSectionThumbRatingCell carReportSectionCellModel) : base(context, attrs, Resource.Layout.car_report_section_thumbs_cell, carReportSectionCellModel)
        {
            BindData();
        }

        private void BindData()
        {
            var carReportSectionHeaderTv = FindViewById<TextView>(Resource.Id.carReportSectionHeaderTv);
            var imageThumbUpLeft = FindViewById<ImageView>(Resource.Id.imageThumbUpLeft);
            var imageThumbUpMiddle = FindViewById<ImageView>(Resource.Id.imageThumbUpMiddle);
            var imageThumbUpRight = FindViewById<ImageView>(Resource.Id.imageThumbUpRight);
            var seeExplainationLayout = FindViewById<RelativeLayout>(Resource.Id.seeExplainationLayout);

            var set = this.CreateBindingSet<CarReportSectionThumbRatingCell, ICarReportSectionThumbRatingCell>();
            set.Bind(carReportSectionHeaderTv).To(vm => vm.Label);
            // The three icons all bind ThumbCount and differ only in the converter parameter 1, 2
            // or 3. If the converter tests count >= parameter, a count of 2 shows the left and
            // middle icons and hides the right one, and a count of 0 hides all three.
            set.Bind(imageThumbUpLeft).For("ViewVisibleBinding").To(vm => vm.ThumbCount).WithConversion(new ValueGreaterOrEqualValueConverter(), 1);
            set.Bind(imageThumbUpMiddle).For("ViewVisibleBinding").To(vm => vm.ThumbCount).WithConversion(new ValueGreaterOrEqualValueConverter(), 2);
            set.Bind(imageThumbUpRight).For("ViewVisibleBinding").To(vm => vm.ThumbCount).WithConversion(new ValueGreaterOrEqualValueConverter(), 3);
            // All three icons get their picture from the same IsPositive value, so a row never
            // mixes thumb directions.
            set.Bind(imageThumbUpLeft).For("Image").To(vm => vm.IsPositive).WithConversion(new ThumbIconValueConverter());
            set.Bind(imageThumbUpMiddle).For("Image").To(vm => vm.IsPositive).WithConversion(new ThumbIconValueConverter());
            set.Bind(imageThumbUpRight).For("Image").To(vm => vm.IsPositive).WithConversion(new ThumbIconValueConverter());
            // Tapping the explanation area, rather than the icons, opens the description dialog
            // through the model's command.
            set.Bind(seeExplainationLayout).For("Click").To(vm => vm.DescriptionDialogCommand);
            set.Apply();
        }
    }
}
