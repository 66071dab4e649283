/*
 * Shows the login form in the login activity and lets the keyboard's action key on the password
 * field submit it. After the base class builds the view, the password field is looked up and its
 * editor-action event is wired to the login command; OnDestroyView undoes that wiring.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;

using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Login;
using Torraria.Droid.Views;

using Google.Android.Material.Tabs;

using MvvmCross.Binding.BindingContext;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;

namespace Torraria.Droid.Fragments.Login
{
    /// <summary>
    /// Slides into the host's content frame and goes on the back stack, so Back returns to the
    /// previous screen.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(LoginBaseViewModel),
        Resource.Id.contentFrame,
        EnterAnimation = Resource.Animation.slide_in,
        ExitAnimation = Resource.Animation.slide_out,
        AddToBackStack = true
        )]
    public class LoginFragment : BaseFragment<LoginViewModel>
    {
        EditText _passwordEditText = null;

        public override int FragmentLayoutID => Resource.Layout.Login;

        public override bool ShowToolbarBackButton => true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            _passwordEditText = view.FindViewById<EditText>(Resource.Id.passwordEditText);
            _passwordEditText.EditorAction += PasswordEditText_EditorAction;

            return view;
        }

        private void PasswordEditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Runs for any editor action, without checking which one; the null-conditional skips
            // the call when no command is set.
            ViewModel.LoginCommand?.Execute();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // Unhooked and cleared because each OnCreateView finds a new EditText, and the old one
            // would otherwise stay referenced after its view is gone.
            _passwordEditText.EditorAction -= PasswordEditText_EditorAction;
            _passwordEditText = null;
        }
    }
}
