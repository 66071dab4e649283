/*
 * Shows a car report row with an optional leading icon, a label, a value and a lock button, bound
 * to an ICarReportSectionTextCell item. Tapping the row and tapping the lock run two different
 * commands of the item, so the two click targets must stay separate.
 */
namespace Torraria.Droid.Views.CarReport.Cells
{
	using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
	using Torraria.Droid.Converters;
	using MvvmCross;
	using MvvmCross.Binding.BindingContext;

	/// <summary>
	/// Car Report cell control
	/// </summary>
	public class CarReportSectionIconKeyValueCell : MvxView<ICarReportSectionTextCell>
	{
		public CarReportSectionIconKeyValueCell(Android.Content.Context context, Android.Util.IAttributeSet attrs, ICarReportSectionTextCell carReportSectionSubHeaderCell)
			: base(context, attrs, Resource.Layout.control_carreport_section_iconkeyvalue, carReportSectionSubHeaderCell)
		{
			BindData();
		}

		/// <summary>
		/// Binds the data.
		/// </summary>
		private void BindData()
		{
			var container = FindViewById<Android.Widget.LinearLayout>(Resource.Id.container);
			var imageContainer = FindViewById<Android.Widget.ImageView>(Resource.Id.imageContainer);
			var textKey = FindViewById<Android.Widget.TextView>(Resource.Id.textKey);
			var textValue = FindViewById<Android.Widget.TextView>(Resource.Id.textValue);
			var imageLock = FindViewById<Android.Widget.ImageButton>(Resource.Id.imageLock);
			var set = this.CreateBindingSet<CarReportSectionIconKeyValueCell, ICarReportSectionTextCell>();
			set.Bind(imageContainer).For("Image").To(vm => vm.LeadingIcon).WithConversion<TorrariaIconValueConverter>();
			// LeadingIcon is bound twice: through TorrariaIconValueConverter for the picture and
			// through HasIconValueConverter for the ViewGoneBinding target. The icon view's gone
			// state therefore comes from the same value as its image.
			set.Bind(imageContainer).For("ViewGoneBinding").To(vm => vm.LeadingIcon).WithConversion<HasIconValueConverter>();
			set.Bind(imageLock).For("ViewGoneBinding").To(vm => vm.IsPremiumContent);
			// The lock button depends on two separate flags. IsPremiumContent drives its gone
			// state, while LockOpenImageValueConverter turns IsInPremiumReport into its image.
			set.Bind(imageLock).For("Image").To(vm => vm.IsInPremiumReport).WithConversion<LockOpenImageValueConverter>();
			set.Bind(imageLock).For("Click").To(vm => vm.CellLockedDialogCommand);
			set.Bind(textKey).To(vm => vm.Label);
			set.Bind(textValue).To(vm => vm.Text);
			set.Bind(container).For("Click").To(vm => vm.DescriptionDialogCommand);
			set.Apply();
		}
	}
}
