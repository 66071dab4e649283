using AndroidX.ViewPager.Widget;

namespace Torraria.Droid.Fragments
{
    public partial class TabsRootFragment
    {
        /// <summary>
        /// A page shown by swiping or by a tap on the bottom navigation: the navigation marks its
        /// tab, the tab's view model is told it is selected and the others that they are not.
        /// </summary>
        private void ViewPagerPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            if (e.Position < 0 || e.Position >= _tabs.Count) return;

            if (TabsRootBottomNavigationView != null)
                TabsRootBottomNavigationView.SelectedItemId = _tabs[e.Position].Item1;

            for (var i = 0; i < _tabs.Count; i++)
            {
                if (i == e.Position)
                    _tabs[i].Item2.TabSelected();
                else
                    _tabs[i].Item2.TabUnSelected();
            }
        }
    }
}
