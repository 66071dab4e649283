/*
 * Shows an app-rating cell of the car report: a text, a logo and five star images, all taken from
 * an ICarReportSectionAppRatingCell item. The constructor passes the layout and item to the base
 * view, then sets up MvvmCross bindings once. After that, later changes to the item's Text, Rating
 * or Logo reach the widgets through those bindings.
 */
namespace Torraria.Droid.Views.CarReport.Cells
{
	using Android.Content;
	using Android.Gestures;
	using Android.Print;
	using Android.Util;
	using Android.Widget;
	using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
	using Torraria.Droid.Converters;
	using MvvmCross;
	using MvvmCross.Binding.BindingContext;

	/// <summary>
	/// Car Report AppRating cell control
	/// </summary>
	public class CarReportSectionAppRatingCell : MvxView<ICarReportSectionAppRatingCell>
    {
		public CarReportSectionAppRatingCell(Android.Content.Context context, Android.Util.IAttributeSet attrs, ICarReportSectionAppRatingCell carReportSectionAppRatingCell)
				   : base(context, attrs, Resource.Layout.control_carreport_section_appratings, carReportSectionAppRatingCell)
		{
			BindData();
		}

		/// <summary>
		/// Binds the data.
		/// </summary>
		private void BindData()
		{
			var rating = FindViewById<TextView>(Resource.Id.carReportSectionAppRatingCell_Text);
			var starOne = FindViewById<ImageView>(Resource.Id.carReportSectionAppRatingCell_StarOne);
			var starTwo = FindViewById<ImageView>(Resource.Id.carReportSectionAppRatingCell_StarTwo);
			var starThree = FindViewById<ImageView>(Resource.Id.carReportSectionAppRatingCell_StarThree);
			var starFour = FindViewById<ImageView>(Resource.Id.carReportSectionAppRatingCell_StarFour);
			var starFive = FindViewById<ImageView>(Resource.Id.carReportSectionAppRatingCell_StarFive);
			var logo = FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.carReportSectionAppRatingCell_Logo);

			var set = this.CreateBindingSet<CarReportSectionAppRatingCell, ICarReportSectionAppRatingCell>();
			set.Bind(rating).To(vm => vm.Text);
			// All five stars bind to the same Rating. The number given to StarImageValueConverter
			// is the star's position, 1 to 5, so the converter can choose each image from the
			// shared rating plus that position.
			set.Bind(starOne).For("Image").To(vm => vm.Rating).WithConversion<StarImageValueConverter>(1);
			set.Bind(starTwo).For("Image").To(vm => vm.Rating).WithConversion<StarImageValueConverter>(2);
			set.Bind(starThree).For("Image").To(vm => vm.Rating).WithConversion<StarImageValueConverter>(3);
			set.Bind(starFour).For("Image").To(vm => vm.Rating).WithConversion<StarImageValueConverter>(4);
			set.Bind(starFive).For("Image").To(vm => vm.Rating).WithConversion<StarImageValueConverter>(5);
			set.Bind(logo).For(v => v.ImagePath).To(vm => vm.Logo);
			// None of the bindings declared above take effect until Apply runs.
			set.Apply();
		}
	}
}
