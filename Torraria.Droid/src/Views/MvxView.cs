using Android.Content;
using Android.Util;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// Base of the cells and views that show a view model of their own. The constructor inflates
    /// the layout into the view and makes the view model the binding source, so a subclass
    /// constructor can look up its views and bind them at once.
    /// </summary>
    public abstract class MvxView<T> : MvxFrameControl
    {
        protected MvxView(Context context, IAttributeSet attrs, int layoutId, T viewModel) : base(layoutId, context, attrs)
        {
            ViewModel = viewModel;
        }

        public T ViewModel
        {
            get => (T)DataContext;
            set => DataContext = value;
        }
    }
}
