/*
 * Shows the report footer: two buttons and an information label whose texts and actions all come
 * from the footer view model through one binding set built when the view is constructed.
 */
using Android.Content;
using Android.Gms.Ads;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using MvvmCross.Binding.BindingContext;

namespace Torraria.Droid.Views.CarReport
{
    public class CarReportFooterView : MvxView<ICarReportFooterSection>
    {
        public CarReportFooterView(Context context, IAttributeSet attrs, ICarReportFooterSection viewModel) : base(context, attrs, Resource.Layout.view_car_report_footer, viewModel)
        {
            BindData();
        }

        private void BindData()
        {
            var giveFeedbackButton = FindViewById<Button>(Resource.Id.viewCarReportFooterGiveFeedbackButton);
            var infoLabel = FindViewById<TextView>(Resource.Id.viewCarReportFooterInformationLabel);
            var downloadButton = FindViewById<Button>(Resource.Id.viewCarReportFooterDownloadButton);

            var set = this.CreateBindingSet<CarReportFooterView, ICarReportFooterSection>();
            // With no target property named, a Button binds its default target, its Click, to the
            // feedback command; the next line binds the button's text separately.
            set.Bind(giveFeedbackButton).To(vm => vm.GiveFeedbackCommand);
            set.Bind(giveFeedbackButton).For(v => v.Text).To(vm => vm.FeedbackLabel);
            // A TextView's default target is its Text, so the information label shows
            // InformationLabel.
            set.Bind(infoLabel).To(vm => vm.InformationLabel);
            set.Bind(downloadButton).To(vm => vm.DownloadCarReportPdfCommand);
            set.Bind(downloadButton).For(v => v.Text).To(vm => vm.DownloadCarReportPdfLabel);
            set.Apply();
        }
    }
}
