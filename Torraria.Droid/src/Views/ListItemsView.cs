using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Droid.Views.MyTorraria.Cells;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// Shows list items one under another, each in the cell the section cell factory picks for it.
    /// Assigning the items rebuilds all cells.
    /// </summary>
    public class ListItemsView : LinearLayout
    {
        private readonly IAttributeSet _attrs;
        private IEnumerable<IListItem> _listItems;

        public ListItemsView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _attrs = attrs;
            Orientation = Orientation.Vertical;
        }

        public IEnumerable<IListItem> ListItems
        {
            get => _listItems;
            set
            {
                _listItems = value;
                RemoveAllViews();
                if (_listItems == null) return;
                foreach (var listItem in _listItems)
                {
                    AddView(MyTorrariaSectionCellFactory.GetSectionCell(Context, _attrs, listItem));
                }
            }
        }
    }
}
