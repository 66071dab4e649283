/*
 * Builds a list cell showing five star image buttons for an in-app review prompt and sends each
 * tap to one shared view-model command, with the star count as the parameter. The base constructor
 * inflates the CarReportSectionAppReviewCell layout with the supplied item, and the constructor
 * then creates the bindings.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.Extensions;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionAppReviewCell : MvxView<ICarReportSectionAppReviewCell>
    {
        public CarReportSectionAppReviewCell(
            Context context, 
            IAttributeSet attrs,
            ICarReportSectionAppReviewCell carReportSectionAppReviewCell) : 
            base(context, attrs, Resource.Layout.CarReportSectionAppReviewCell, carReportSectionAppReviewCell)
        {
            // Binding runs in the constructor after the base call, so the layout and the item
            // passed in are already in place when the views are looked up.
            BindData();
        }

        private void BindData()
        {
           // Each lookup depends on its id being present in the inflated layout; the five buttons
           // are read in star order.
           var imageButtonOneStar = FindViewById<ImageButton>(Resource.Id.imageButtonOneStar);
           var imageButtonTwoStar = FindViewById<ImageButton>(Resource.Id.imageButtonTwoStar);
           var imageButtonThreeStar = FindViewById<ImageButton>(Resource.Id.imageButtonThreeStar);
           var imageButtonFourStar = FindViewById<ImageButton>(Resource.Id.imageButtonFourStar);
           var imageButtonFiveStar = FindViewById<ImageButton>(Resource.Id.imageButtonFiveStar);

            var set = this.CreateBindingSet<CarReportSectionAppReviewCell, ICarReportSectionAppReviewCell>();

            // All five buttons bind Click to the same StarSelectedCommand and differ only in the
            // constant parameter, so a tap on the third star executes the command with 3.
            set.Bind(imageButtonOneStar)
                .For("Click")
                .To(vm => vm.StarSelectedCommand)
                .CommandParameter(1);

            set.Bind(imageButtonTwoStar)
                .For("Click")
                .To(vm => vm.StarSelectedCommand)
                .CommandParameter(2);

            set.Bind(imageButtonThreeStar)
                .For("Click")
                .To(vm => vm.StarSelectedCommand)
                .CommandParameter(3);

            set.Bind(imageButtonFourStar)
                .For("Click")
                .To(vm => vm.StarSelectedCommand)
                .CommandParameter(4);

            // Parameters run from 1 to 5 in button order, and the highest star passes 5.
            set.Bind(imageButtonFiveStar)
                .For("Click")
                .To(vm => vm.StarSelectedCommand)
                .CommandParameter(5);

            // Apply activates the whole set at once; until it runs, none of the Click bindings is
            // attached.
            set.Apply();
        }
    }
}
