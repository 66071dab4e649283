/*
 * Shows a car report purchase button bound to an ICarReportSectionProductButtonCell item. The
 * button's style is chosen once, from the item's cell type, section type and premium flag.
 */
namespace Torraria.Droid.Views.CarReport.Cells
{
	using Android.Content;
	using Android.Util;
	using Android.Widget;
	using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
	using Torraria.Droid.Extensions;
	using Torraria.Dto.CarReports;
	using MvvmCross;
	using MvvmCross.Binding.BindingContext;
	using MvvmCross.ViewModels;

	public class CarReportSectionProductButtonCell : MvxView<ICarReportSectionProductButtonCell>
	{
		public CarReportSectionProductButtonCell(Android.Content.Context context, Android.Util.IAttributeSet attrs, ICarReportSectionProductButtonCell carReportSectionProductButtonCell)
					: base(context, attrs, Resource.Layout.control_carreport_section_productButton, carReportSectionProductButtonCell)
		{
			BindData();
		}

		/// <summary>
		/// Binds the data.
		/// </summary>
		private void BindData()
		{
			var purchaseButton = FindViewById<Button>(Resource.Id.carReportProductButtonCell_Button);
			// BindData reads ViewModel, so it relies on the base constructor having set it. This
			// check runs only once, so a later change of CarReportCellType does not restyle the
			// button.
			if (ViewModel.CarReportCellType == CarReportCellType.PremiumRecordsPurchase)
			{
				purchaseButton.SetBackgroundResource(Resource.Drawable.yellow_bg_selector);
			}

			var set = this.CreateBindingSet<CarReportSectionProductButtonCell, ICarReportSectionProductButtonCell>();
			set.Bind(purchaseButton).To(vm => vm.ButtonClickCommand);
			set.Bind(purchaseButton).For(v => v.Text).To(vm => vm.ButtonText);
			set.Apply();

			// Section colouring also reads the current values once, not through a binding.
			this.SetSectionElementColor(ViewModel.CarReportSectionType, ViewModel.IsInPremiumReport);
		}
	}
}
