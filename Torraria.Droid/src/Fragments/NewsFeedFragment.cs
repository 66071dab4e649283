/*
 * News feed page of the alerts pager; it only names its layout resource.
 */
using Torraria.Core.ViewModels;

namespace Torraria.Droid.Fragments
{
    public class NewsFeedFragment : BaseFragment<NewsFeedViewModel>
    {

        #region Properties

        public override int FragmentLayoutID => Resource.Layout.fragment_newsFeed;

        #endregion

    }
}
