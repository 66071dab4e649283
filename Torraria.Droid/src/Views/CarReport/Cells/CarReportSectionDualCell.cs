/*
 * Renders a two-column report row from a dual-cell view model. Each half shows an icon, a label
 * and a value, and opens a description dialog when tapped. The constructor hands the layout and
 * view model to the base and then calls BindData. BindData decides how the first half is drawn,
 * sets up all bindings in one set, applies it, and finally colours every element for the section.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using FFImageLoading.Cross;
using MvvmCross.Binding.BindingContext;
using Torraria.Droid.Extensions;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public sealed class CarReportSectionDualCell : MvxView<ICarReportSectionDualCell>
    {
        /// <summary>
        /// BindData relies on the base constructor having inflated the layout and assigned
        /// ViewModel, since it looks up child views and reads ViewModel directly.
        /// </summary>
        public CarReportSectionDualCell(Context context, IAttributeSet attrs, ICarReportSectionDualCell carReportSectionDualCell)
                                            : base(context, attrs, Resource.Layout.CarReportSectionDualCell, carReportSectionDualCell)
        {
            BindData();
        }

        void BindData()
        {
            var firstLayout = FindViewById<RelativeLayout>(Resource.Id.firstLayout);
            var firstIcon = FindViewById<MvxCachedImageView>(Resource.Id.firstIcon);

            var firstIconXml = FindViewById<RelativeLayout>(Resource.Id.firstIconXml);
            var firstIconImage = FindViewById<ImageView>(Resource.Id.firstIconImage);
            var firstLabel = FindViewById<TextView>(Resource.Id.firstLabel);
            var firstValue = FindViewById<TextView>(Resource.Id.firstValue);

            var secondLayout = FindViewById<RelativeLayout>(Resource.Id.secondLayout);

            var secondIcon = FindViewById<ImageView>(Resource.Id.secondIcon);
            var secondLabel = FindViewById<TextView>(Resource.Id.secondLabel);
            var secondValue = FindViewById<TextView>(Resource.Id.secondValue);
            
            var set = this.CreateBindingSet<CarReportSectionDualCell, ICarReportSectionDualCell>();

            // A null or empty FirstImageUrl means the first half is drawn from icon, label and
            // value. Any other value hides firstIconXml and shows firstLayout with only the remote
            // image, leaving the first label, value and tap command unbound.
            if (string.IsNullOrEmpty(ViewModel.FirstImageUrl))
            {
                firstLayout.Visibility = Android.Views.ViewStates.Gone;
                firstIconXml.Visibility = Android.Views.ViewStates.Visible;

                set.Bind(firstIconImage).For("Image").To(vm => vm.FirstIcon).WithConversion<TorrariaIconValueConverter>();
                set.Bind(firstLabel).To(vm => vm.FirstLabel);
                set.Bind(firstValue).To(vm => vm.FirstValue);
                // The tap goes through the nested FirstCell property, so FirstCell must be
                // non-null for the command binding to resolve.
                set.Bind(firstIconXml).For("Click").To(vm => vm.FirstCell.DescriptionDialogCommand);
            }
            else
            {
                firstLayout.Visibility = Android.Views.ViewStates.Visible;
                firstIconXml.Visibility = Android.Views.ViewStates.Gone;

                set.Bind(firstIcon).For(v => v.ImagePath).To(vm => vm.FirstImageUrl);
            }

            set.Bind(secondIcon).For("Image").To(vm => vm.SecondIcon).WithConversion<TorrariaIconValueConverter>();
            set.Bind(secondLabel).To(vm => vm.SecondLabel);
            set.Bind(secondValue).To(vm => vm.SecondValue);
            set.Bind(secondLayout).For("Click").To(vm => vm.SecondCell.DescriptionDialogCommand);

            // Bindings take effect only once Apply runs. The colour calls below read
            // CarReportSectionType and IsInPremiumReport once, so later changes to them do not
            // recolour the row.
            set.Apply();
            firstIconImage.SetSectionElementColor(ViewModel.CarReportSectionType);
            firstLabel.SetSectionElementColor(ViewModel.CarReportSectionType);
            firstValue.SetSectionElementColor(ViewModel.CarReportSectionType);
            secondIcon.SetSectionElementColor(ViewModel.CarReportSectionType);
            secondLabel.SetSectionElementColor(ViewModel.CarReportSectionType);
            secondValue.SetSectionElementColor(ViewModel.CarReportSectionType);
            this.SetSectionElementColor(ViewModel.CarReportSectionType, ViewModel.IsInPremiumReport);
        }
    }
}
