/*
 * Renders a loading button whose click, text and busy state come from an ISecondaryLoadingButton.
 * IsBusy drives both the button and the progress bar, and the secondary styling is set directly
 * rather than bound.
 */
using Android.Widget;

using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.Helpers;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views
{
	public class SecondaryLoadingButton : MvxView<ISecondaryLoadingButton>
	{
		public SecondaryLoadingButton(Android.Content.Context context, Android.Util.IAttributeSet attrs, ISecondaryLoadingButton viewModel) : base(context, attrs, Resource.Layout.secondary_loading_button, viewModel) => BindData();

		private void BindData()
		{
			Button button = FindViewById<Button>(Resource.Id.LoadingButtonButton);
			ProgressBar loadingIndicator = FindViewById<ProgressBar>(Resource.Id.LoadingIndicator);
			var bindingSet = this.CreateBindingSet<SecondaryLoadingButton, ISecondaryLoadingButton>();
			bindingSet
				.Bind(button)
				.To(vm => vm.ButtonClickCommand);
			bindingSet
				.Bind(button)
				.For(v => v.Text)
				.To(vm => vm.ButtonText);
			// The reverse converter hands this binding the opposite of IsBusy, so the button and
			// the indicator always receive opposite values.
			bindingSet
				.Bind(button)
				.For("ViewVisibleBinding")
				.To(vm => vm.IsBusy)
				.WithConversion<ReverseBoolValueConverter>();
			bindingSet
				.Bind(loadingIndicator)
				.For("ViewGoneBinding")
				.To(vm => vm.IsBusy);
			bindingSet.Apply();
			// The background and text colour are fixed here after the bindings and do not change
			// with the model.
			button.SetBackgroundResource(Resource.Drawable.secondary_loading_button_background);
			button.SetTextColor(ColorHelper.GetColorFromResource(Resource.Color.color_dark));
		}
	}
}
