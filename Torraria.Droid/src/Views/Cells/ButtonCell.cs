/*
 * Binds a button-cell view model to the button, progress bar and title text in the cell_button
 * layout: the command and the button text, the busy flag and the detail text. Subclasses choose
 * only the button's background and text colour, which are set after the bindings are applied.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using AndroidX.AppCompat.Content.Res;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.Helpers;
using MvvmCross.Binding.BindingContext;

namespace Torraria.Droid.Views.Cells
{
    public abstract class ButtonCell : MvxView<IButtonCell>
    {
        protected abstract int BackgroundResource { get; }


        protected abstract int TextColor { get; }

        /// <summary>
        /// BindData runs inside this constructor, so subclass overrides of BackgroundResource and
        /// TextColor are read before any subclass constructor body has run.
        /// </summary>
        public ButtonCell(Context context, IAttributeSet attrs, IButtonCell viewModel) : base(context, attrs, Resource.Layout.cell_button, viewModel)
        {
            BindData();
        }

        private void BindData()
        {
            Button button = FindViewById<Button>(Resource.Id.button);
            ProgressBar progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            TextView titleText = FindViewById<TextView>(Resource.Id.tvTitle);

            MvxFluentBindingDescriptionSet<ButtonCell, IButtonCell> set = this.CreateBindingSet<ButtonCell, IButtonCell>();
            set.Bind(button).To(vm => vm.ButtonClickCommand);
            set.Bind(button).For(v => v.Text).To(vm => vm.ButtonText);
            // The button's visibility binding gets IsBusy inverted through
            // ReverseBoolValueConverter. The progress bar below gets it unchanged.
            set.Bind(button).For("ViewVisibleBinding").To(vm => vm.IsBusy).WithConversion<ReverseBoolValueConverter>();
            set.Bind(progressBar).For("ViewGoneBinding").To(vm => vm.IsBusy);
            set.Bind(titleText).For("ViewGoneBinding").To(vm => vm.DetailText);
            set.Bind(titleText).For(v => v.Text).To(vm => vm.DetailText);

            set.Apply();

            button.SetBackgroundResource(BackgroundResource);
            button.SetTextColor(ColorHelper.GetColorFromResource(TextColor));
        }
    }
}
