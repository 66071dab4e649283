/*
 * Assigns a sequence of IListItem from the view model to the ListItems property of a
 * ListItemsView, one way.
 */
using System;
using System.Collections.Generic;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Droid.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class ListItemsBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "ListItems";

        private readonly ListItemsView _listItemsView;

        public ListItemsBinding(
            ListItemsView listItemsView)
            : base(listItemsView)
        {
            _listItemsView = listItemsView;
        }

        public override void SetValue(object value)
        {
            // IEnumerable<T> is covariant, so a List of any reference type implementing IListItem
            // also matches. Null and other types leave the view's current items in place.
            if(value is IEnumerable<IListItem> listItems)
            {
                _listItemsView.ListItems = listItems;
            }
        }

        public override Type TargetType => typeof(string);
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
    }
}
