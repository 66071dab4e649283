/*
 * Builds the header at the top of a car report: the constructor hands the header layout and its
 * item model to the MvvmCross base view, then calls BindData. BindData looks up each child view by
 * id, declares bindings from the item model's text, image URLs, flags and commands onto those
 * views, and applies them together. Last, it gives the outer container a fixed background that is
 * not bound to the model.
 */
using MvvmCross.Binding.BindingContext;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;

using Torraria.Droid.Views;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Views.CarReport.ListCells;
using Torraria.Droid.Bindings;
using Torraria.Droid.Converters;

namespace Torraria.Droid.Views.CarReport
{
    /// <summary>
    /// The generic argument is the item model type that every binding in BindData reads from.
    /// </summary>
    public class CarReportHeaderView : MvxView<ICarReportHeaderSection>
    {
        /// <summary>
        /// BindData runs once, right after the base constructor has received the layout resource
        /// and the item model.
        /// </summary>
        public CarReportHeaderView (Context context, IAttributeSet attrs, ICarReportHeaderSection carReportHeaderListItemModel) : base (context, attrs, Resource.Layout.CarReport_Header_View, carReportHeaderListItemModel)
        {
            BindData ();
        }

        private void BindData()
        {
            // Android's FindViewById returns null for an id not found in the layout, and a null
            // view here would make its Bind call or the SetBackgroundResource call at the end
            // fail.
            var carHeaderContainer = FindViewById<RelativeLayout>(Resource.Id.carHeaderContainer);
            var vehicleImageViewPager =FindViewById<CarsViewPager>(Resource.Id.vehicleImageViewPager);
            var carTitle = FindViewById<TextView>(Resource.Id.carTitle);
            var modelTxt = FindViewById<TextView>(Resource.Id.modelTxt);
            var modelAndMakeTxt = FindViewById<TextView>(Resource.Id.modelAndMakeTxt);
            var editionTxt = FindViewById<TextView>(Resource.Id.editionTxt);
            var editVehicleLayout = FindViewById<LinearLayout>(Resource.Id.editVehicleLayout);
            var editVehicleBtn = FindViewById<Button>(Resource.Id.editVehicleBtn);
            var licensePlate = FindViewById<LicensePlateSKCanvasView>(Resource.Id.licensePlate);
            var shareImageBtn = FindViewById<ImageButton>(Resource.Id.shareImageBtn);
            var commentImageBtn = FindViewById<ImageButton>(Resource.Id.commentImageBtn);
            var favImageBtn = FindViewById<ImageButton>(Resource.Id.favImageBtn);
            var downloadImageBtn = FindViewById<ImageButton>(Resource.Id.downloadImageBtn);
            var gradientBackground = FindViewById<FrameLayout>(Resource.Id.gradientBackground);

            // Bindings declared on this set have no effect until Apply is called at the end.
            var set = this.CreateBindingSet<CarReportHeaderView, ICarReportHeaderSection>();
            set.Bind(vehicleImageViewPager)
               .For("ImageUrls")
                .To(vm => vm.ImageUrls);

            set.Bind(carTitle)
                .To(vm => vm.Title);

            set.Bind(modelTxt)
                .To(vm => vm.ModelAndMake);

            // modelTxt gets two bindings: its text above, and its visibility here, driven by the
            // same HasEditionOptions flag as editVehicleLayout but through the reversed binding
            // name.
            set.Bind(modelTxt)
               .For("ViewGoneReversedBinding")
                .To(vm => vm.HasEditionOptions);

            set.Bind(modelAndMakeTxt)
                .To(vm => vm.Model);

            set.Bind(editionTxt)
                .To(vm => vm.Edition);

            set.Bind(editVehicleLayout)
               .For("ViewGoneBinding")
                .To(vm => vm.HasEditionOptions);

            // No target property is named, so MvvmCross uses the Button's default target, its
            // Click, to run the command.
            set.Bind(editVehicleBtn)
                    .To(vm => vm.EditEditionCommand);

            set.Bind(licensePlate)
               .For(v => v.LicensePlateNumber)
                .To(vm => vm.LicensePlateNumber);

            set.Bind(licensePlate)
                .For("Click")
                    .To(vm => vm.EditCarLicensePlateNumberCommand);

            set.Bind(shareImageBtn)
                .For("Click")
                .To(vm => vm.ShareCommand);

            // The icon is not a plain property: the converter turns UserComment into the image to
            // show.
            set.Bind(commentImageBtn)
                .For("Image")
                .To(vm => vm.UserComment)
                .WithConversion(new HasCommentedIconValueConverter());

            set.Bind(commentImageBtn)
                .For("Click")
                .To(vm => vm.AddCommentCommand);

            set.Bind(favImageBtn)
                .For("Image")
                .To(vm => vm.IsAddedToCarList)
                .WithConversion(new IsFavouritedIconValueConverter());

            set.Bind(favImageBtn)
                .For("Click")
                .To(vm => vm.AddToListCommand);

            set.Bind(downloadImageBtn)
                .For("Click")
                .To(vm => vm.DownloadCarReportPdfCommand);

            // IsInPremiumReport is converted into a background for the gradient overlay, so the
            // overlay changes with the report type.
            set.Bind(gradientBackground)
                .For("Background")
                .To(vm => vm.IsInPremiumReport)
                .WithConversion(new GradientBackgroundValueConverter());

            set.Apply();

            // This background is set directly rather than bound, so model changes never alter it.
            carHeaderContainer.SetBackgroundResource(Resource.Color.front_page_top_area_with_settings_gradient);
        }
    }
}
