using System;
using System.Collections.Generic;
using Android.Content;
using AndroidX.Fragment.App;
using Java.Lang;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;

namespace Torraria.Droid.Helpers
{
    /// <summary>
    /// Pager adapter whose pages are Mvx fragments, each created for a view model that already
    /// exists (the host's child view models), and titled with the page's title.
    /// </summary>
    public class MvxFragmentStatePagerAdapter : FragmentStatePagerAdapter
    {
        private readonly List<FragmentInfo> _fragments;

        public MvxFragmentStatePagerAdapter(Context context, FragmentManager fragmentManager, List<FragmentInfo> fragments)
            : base(fragmentManager)
        {
            _fragments = fragments;
        }

        public override int Count => _fragments.Count;

        public override Fragment GetItem(int position)
        {
            var fragmentInfo = _fragments[position];
            var fragment = (MvxFragment)Activator.CreateInstance(fragmentInfo.FragmentType);
            fragment.ViewModel = fragmentInfo.ViewModel;
            return fragment;
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(_fragments[position].Title);
        }

        public class FragmentInfo
        {
            public string Title { get; set; }

            public Type FragmentType { get; set; }

            public IMvxViewModel ViewModel { get; set; }
        }
    }
}
