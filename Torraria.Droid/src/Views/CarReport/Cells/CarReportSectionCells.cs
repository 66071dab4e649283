/*
 * Builds the Android row views of a car report section. Each row is an MvxView that takes a
 * context, attributes and the row's view model, and passes its own layout id to the base
 * constructor. Most rows then call a private BindData, which looks up widgets by resource id and
 * either applies an MvvmCross binding set or writes icons and colours once from the current
 * ViewModel. Values written directly are not bound, so they reflect the view model only as it was
 * when the row was built. The border row does no binding at all.
 */
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using FFImageLoading.Cross;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Extensions;
using Torraria.Droid.Helpers;
using Torraria.Dto;
using MvvmCross.Binding.BindingContext;
using Button = Android.Widget.Button;
using ImageView = Android.Widget.ImageView;
using RelativeLayout = Android.Widget.RelativeLayout;
using TextView = Android.Widget.TextView;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionMultiKeyValueCell : MvxView<ICarReportSectionMultipleKeyValuesCell>
    {
        public CarReportSectionMultiKeyValueCell(Context context, IAttributeSet attrs, ICarReportSectionMultipleKeyValuesCell carReportSectionCellModel)
            : base(context, attrs, Resource.Layout.CarReportSectionMultiKeyValueCell, carReportSectionCellModel)
        {
            // Runs after base construction because BindData reads widgets from the layout and
            // values from the view model that were handed to the base.
            BindData();
        }

        private void BindData()
        {
            var labelTextView = FindViewById<TextView>(Resource.Id.Label);
            var selectedOptionTextView = FindViewById<TextView>(Resource.Id.SelectedOption);
            var selectedValueTextView = FindViewById<TextView>(Resource.Id.SelectedValue);
            var openOptionsButton = FindViewById<Button>(Resource.Id.IconAndText);

            // labelTextView is bound twice: the plain Bind sets its text, and the For("Click") one
            // runs DescriptionDialogCommand on tap. The button has no For, so the command goes to
            // the button's default binding target.
            this.CreateBindingSet<CarReportSectionMultiKeyValueCell, ICarReportSectionMultipleKeyValuesCell>()
                .Bind(labelTextView)
                    .To(vm => vm.Label)
                .Bind(selectedOptionTextView)
                    .To(vm => vm.SelectedOption)
                .Bind(openOptionsButton)
                    .To(vm => vm.SetMultipleTextValueCommand)
                .Bind(selectedValueTextView)
                    .To(vm => vm.SelectedValue)
                .Bind(labelTextView).For("Click")
                    .To(vm => vm.DescriptionDialogCommand)
                .Apply();
        }
    }
    public class CarReportSectionIconListCell : MvxView<ICarReportSectionIconListCell>
    {
        public CarReportSectionIconListCell(Context context, IAttributeSet attrs, ICarReportSectionIconListCell viewModel) :
            base(context, attrs, Resource.Layout.CarReportSectionIconListCell, viewModel)
        {
            BindData();
        }

        private void BindData()
        {
            var icon1ImageView = FindViewById<ImageView>(Resource.Id.IconImageView1);
            var icon2ImageView = FindViewById<ImageView>(Resource.Id.IconImageView2);
            var icon3ImageView = FindViewById<ImageView>(Resource.Id.IconImageView3);
            var icon4ImageView = FindViewById<ImageView>(Resource.Id.IconImageView4);
            var icon5ImageView = FindViewById<ImageView>(Resource.Id.IconImageView5);

            // The order matters, because Icons[i] is shown in view i+1.
            var imageViews = new[] { icon1ImageView, icon2ImageView, icon3ImageView, icon4ImageView, icon5ImageView };

            // With three icons, views 1 to 3 are made visible and views 4 and 5 keep the
            // visibility their layout gives them. Icons must hold at most five entries, the length
            // of imageViews.
            for (int iconIndex = 0; iconIndex < ViewModel.Icons.Count(); iconIndex++)
            {
                var imageView = imageViews[iconIndex];
                imageView.Visibility = ViewStates.Visible;
                // GetTorrariaIcon turns the icon value into a drawable resource id for
                // SetImageResource, and each icon is then coloured by the section type.
                imageView.SetImageResource(IconHelper.GetTorrariaIcon(ViewModel.Icons[iconIndex]));
                imageView.SetSectionElementColor(ViewModel.CarReportSectionType);
            }


            // The whole cell is coloured after its icons, using both the section type and the
            // premium flag. Both are read once and are not bound.
            this.SetSectionElementColor(ViewModel.CarReportSectionType, ViewModel.IsInPremiumReport);
        }
    }
    public class CarReportSectionImageAndLinkButtonCell : MvxView<ICarReportSectionLinkButtonCell>
    {
        public CarReportSectionImageAndLinkButtonCell(Context context, IAttributeSet attrs, ICarReportSectionLinkButtonCell viewModel) :
            base(context, attrs, Resource.Layout.CarReportSectionThumbImageLinkButtonCell, viewModel)
        {
            BindData();
        }

        private void BindData()
        {
            var imageView = FindViewById<MvxCachedImageView>(Resource.Id.ThumbnailImageView);
            var buttonView = FindViewById<Button>(Resource.Id.LinkButton);
            var relativeLayout = FindViewById<RelativeLayout>(Resource.Id.CarReportThumbImageLinkButtonCell);

            // The ImagePath binding lets the cached image view load ImageUrl. A tap anywhere on
            // the root layout, not just on the image, opens the description dialog, while the
            // button runs OpenLinkCommand and shows ButtonText.
            this.CreateBindingSet<CarReportSectionImageAndLinkButtonCell, ICarReportSectionLinkButtonCell>()
                                .Bind(imageView).For(v => v.ImagePath)
                                .To(vm => vm.ImageUrl)
                                .Bind(buttonView).To(vm => vm.OpenLinkCommand)
                                .Bind(buttonView).For(v => v.Text)
                                .To(vm => vm.ButtonText)
                                .Bind(relativeLayout).For("Click").To(vm => vm.DescriptionDialogCommand)
                                .Apply();
        }
    }
    /// <summary>
    /// Has no BindData: the view model is only passed to the base, so the row shows whatever its
    /// layout draws.
    /// </summary>
    public class CarReportSectionBorderCell : MvxView<ICarReportSectionBorderCell>
    {
        public CarReportSectionBorderCell(Context context, IAttributeSet attrs, ICarReportSectionBorderCell viewModel)
            : base(context, attrs, Resource.Layout.CarReportSectionBorderCell, viewModel)
        { }
    }
    public class CarReportSectionThumbImageAndTextCell : MvxView<ICarReportSectionImageCell>
    {
        public CarReportSectionThumbImageAndTextCell(Context context, IAttributeSet attrs, ICarReportSectionImageCell carReportSectionImageCell) :
            base(context, attrs, Resource.Layout.CarReportSectionThumbImageAndText, carReportSectionImageCell)
        {
            BindData();
        }

        private void BindData()
        {
            var imageView = FindViewById<MvxCachedImageView>(Resource.Id.ThumbnailImageView);
            var textView = FindViewById<TextView>(Resource.Id.SectionText);
            var relativeLayout = FindViewById<RelativeLayout>(Resource.Id.CarReportSectionThumbImageAndTextCell);
            this.CreateBindingSet<CarReportSectionThumbImageAndTextCell, ICarReportSectionImageCell>()
                .Bind(imageView).For(v => v.ImagePath)
                .To(vm => vm.ImageUrl)
                .Bind(textView)
                .To(vm => vm.Label)
                .Bind(relativeLayout).For("Click").To(vm => vm.DescriptionDialogCommand)
                .Apply();
            // Colouring happens after Apply and outside the binding set, so it uses the section
            // type as it is now and does not follow later changes.
            textView.SetSectionElementColor(ViewModel.CarReportSectionType);
            this.SetSectionElementColor(ViewModel.CarReportSectionType, ViewModel.IsInPremiumReport);
        }
    }
    public class CarReportSectionGreenLinkButtonCell : MvxView<ICarReportSectionLinkButtonCell>
    {
        public CarReportSectionGreenLinkButtonCell(Context context, IAttributeSet attrs, ICarReportSectionLinkButtonCell carReportSectionLinkButtonCell) :
            base(context, attrs, Resource.Layout.CarReportSectionGreenLinkButton, carReportSectionLinkButtonCell)
        {
            BindData();
        }

        private void BindData()
        {
            var buttonView = FindViewById<Button>(Resource.Id.LinkButton);

            // Unlike the image-and-link cell, this one binds only the button, with no image, no
            // description tap and no section colouring.
            this.CreateBindingSet<CarReportSectionGreenLinkButtonCell, ICarReportSectionLinkButtonCell>()
                                .Bind(buttonView).For(v => v.Text)
                                .To(vm => vm.ButtonText)
                                .Bind(buttonView).To(vm => vm.OpenLinkCommand)
                                .Apply();
        }
    }
}
