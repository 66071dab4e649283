/*
 * Car list screen for CarListViewModel. It is placed in MainViewModel's content frame, added to
 * the back stack and shown with fade animations. The toolbar has a back button and a menu chosen
 * by CarListIsDeletable. The menu's search action view forwards every query change and submission
 * to SearchCommand. A licence-plate card is raised with the keyboard shown while its field has
 * focus, and lowered with the keyboard hidden on editor action, search-button click or loss of
 * focus; the editor action also runs SearchCarLicensePlateNumberCommand. Handlers attached in
 * OnCreateView are detached in OnDestroyView.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels;
using Torraria.Droid.Animations;
using Torraria.Droid.Extensions;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using static Android.Views.View;
using SearchView = AndroidX.AppCompat.Widget.SearchView;
using static MvvmCross.DroidX.RecyclerView.MvxRecyclerView;

namespace Torraria.Droid.Fragments
{
    [MvxFragmentPresentation(typeof(Core.ViewModels.MainViewModel), Resource.Id.content_frame, true, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out)]
    public class CarListFragment : BaseFragment<CarListViewModel>, SearchView.IOnQueryTextListener
    {
        private Button _findLicensePlateButton;
        private View _mainView;
        private EditText _numberPlateEditText;
        private RelativeLayout _numberPlateLayout;
        private SearchView searchView;

        public override int FragmentLayoutID => Resource.Layout.fragment_mycarlist;

        public override bool ShowToolbarBackButton => true;

        /// <summary>
        /// Searches on every keystroke. Returning true tells the SearchView the change is handled.
        /// </summary>
        public bool OnQueryTextChange(string newText)
        {
            ViewModel.SearchCommand?.Execute(newText);
            return true;
        }

        public bool OnQueryTextSubmit(string query)
        {
            // A submit runs the same search as a change and also hides the keyboard.
            ViewModel.SearchCommand?.Execute(query);

            Activity.HideKeyboard(searchView);

            return true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _mainView = base.OnCreateView(inflater, container, savedInstanceState);

            _numberPlateEditText = _mainView.FindViewById<EditText>(Resource.Id.main_search_plate_edittext);
            _numberPlateLayout = _mainView.FindViewById<RelativeLayout>(Resource.Id.numberPlateLayout);
            _findLicensePlateButton = _mainView.FindViewById<Button>(Resource.Id.bt_search);

            _numberPlateEditText.EditorAction += _numberPlateEditText_EditorAction;
            _numberPlateEditText.FocusChange += _numberPlateEditText_FocusChange;
            // This subscription keeps the caret at the end of the plate text whenever the view
            // model changes LicensePlateNumber.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // A tap on the root view clears focus from the plate field, which lowers the card
            // through FocusChange.
            _mainView.Click += View_Click;           
            _findLicensePlateButton.Click += _findLicensePlateButton_Click;

            return _mainView;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // CarListIsDeletable is read only when the menu is created. Only the deletable menu
            // has the delete item, and its title comes from DeleteListLabel.
            if (ViewModel.CarListIsDeletable)
            {
                inflater.Inflate(Resource.Menu.menu_deletable, menu);

                var deleteListItem = menu.FindItem(Resource.Id.option_deletelist);
                deleteListItem.SetTitle(ViewModel.DeleteListLabel);
            }
            else
            {
                inflater.Inflate(Resource.Menu.menu_not_deletable, menu);
            }

            var search = menu.FindItem(Resource.Id.option_search);
            // ActionView is a Java object, so JavaCast is used to convert it to the AndroidX
            // SearchView.
            searchView = search.ActionView.JavaCast<SearchView>();
            searchView.SetOnQueryTextListener(this);
            searchView.QueryHint = ViewModel.SearchLabel;
            // Passing false restores SearchText without submitting it. The view stays collapsed
            // only when the text is empty: "" leaves it iconified, "abc" shows it expanded with
            // "abc".
            searchView.SetQuery(ViewModel.SearchText, false);
            searchView.Iconified = string.IsNullOrEmpty(ViewModel.SearchText);

            var imageV = searchView.FindViewById<ImageView>(Resource.Id.search_close_btn);
            // Replaces the close-button icon of the search view with the app's own drawable.
            imageV.SetImageResource(Resource.Drawable.toolbar_searchback_icon);

            base.OnCreateOptionsMenu(menu, inflater);            
           
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.option_deletelist)
            {
                // The view model handles deleting the list. Returning true stops the base class
                // from handling the item.
                ViewModel.DeleteListCommand?.Execute();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public override void OnPause()
        {
            base.OnPause();
            // Hides the keyboard for the search view when the fragment leaves the foreground.
            Activity.HideKeyboard(searchView);
        }

        private async void _numberPlateEditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // The card is lowered and the keyboard hidden before the search command starts.
            LicensePlateEditState(false);

            await ViewModel?.SearchCarLicensePlateNumberCommand?.ExecuteAsync();
        }

        private void _numberPlateEditText_FocusChange(object sender, FocusChangeEventArgs e)
        {
            LicensePlateEditState(e.HasFocus);
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Moves the caret to the end whenever the view model sets a new plate number. For
            // example, a new value "AB123" puts the caret at 5.
            if (e.PropertyName == nameof(ViewModel.LicensePlateNumber))
                _numberPlateEditText.SetSelection(_numberPlateEditText.Text.Length);
        }

        private void LicensePlateEditState(bool isActive)
        {
            // One animation serves both directions: true raises the card's elevation and false
            // lowers it.
            CardAnimation.StartElevationAnimation(Activity, _numberPlateLayout, isActive);

            if (isActive)
            {
                var activity = Activity;
                // Activity is null while the fragment is detached, so the keyboard call is skipped
                // then. The animation above has already been given that null activity.
                if (activity is null) return;

                activity.ShowKeyboard(_numberPlateEditText);
            }
            else
            {
                var activity = Activity;
                if (activity is null) return;

                activity.HideKeyboard(_numberPlateEditText);
            }
        }

        private void View_Click(object sender, EventArgs e)
        {
            _numberPlateEditText.ClearFocus();
        }

        private void _findLicensePlateButton_Click(object sender, EventArgs e)
        {
            // Only lowers the card and hides the keyboard. This class does not run the search on
            // this click.
            LicensePlateEditState(false);
        }

        public override void OnDestroyView()
        {
            // Any exception while detaching is ignored, so the references below are still cleared
            // and the base teardown still runs.
            try
            {
                _mainView.Click -= View_Click;
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                _findLicensePlateButton.Click -= _findLicensePlateButton_Click;
                _numberPlateEditText.EditorAction -= _numberPlateEditText_EditorAction;
                _numberPlateEditText.FocusChange -= _numberPlateEditText_FocusChange;
            }
            catch (Exception ex)
            {
            }
            _mainView = null;
            _numberPlateEditText = null;
            _findLicensePlateButton = null;
            _numberPlateLayout = null;

            // The base call runs last, after the handlers are detached and the view references
            // cleared.
            base.OnDestroyView();
        }
    }
}
