/*
 * Passes a bound async command through unchanged. When the command is null, it substitutes one
 * that switches the tabs to the search tab.
 */
using MvvmCross.Commands;
using Torraria.Droid.Fragments;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class SearchOrLoginValueConverter : MvvmCross.Converters.MvxValueConverter<MvxAsyncCommand, MvxAsyncCommand>
    {
        protected override MvxAsyncCommand Convert(MvxAsyncCommand value, Type targetType, object parameter, CultureInfo culture)
        {
            MvxAsyncCommand result = value;

            if (value == null)
            {
                // The replacement has no can-execute predicate and calls the static
                // TabsRootFragment.SetSelectedTab, so it needs no view model.
                result = new MvxAsyncCommand(async () => TabsRootFragment.SetSelectedTab(Resource.Id.navigation_search), null);
            }

            return result;
        }
    }
}
