/*
 * A vertical LinearLayout that turns GridItems into horizontal rows of two. Each item gets width 0
 * and weight 1 in a row whose WeightSum is 2, so the two columns split the row's width equally.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// Lays its items out in rows of two equal columns. Assigning the items rebuilds the rows.
    /// </summary>
    public class GridView : LinearLayout
    {
        private const int ColumnCount = 2;
        private List<View> _gridItems;

        public GridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = Orientation.Vertical;
        }

        public List<View> GridItems
        {
            get => _gridItems;
            set
            {
                _gridItems = value;
                RemoveAllViews();
                // Null leaves the grid empty, because the old rows were already removed above.
                if (_gridItems == null) return;

                LinearLayout row = null;
                for (var i = 0; i < _gridItems.Count; i++)
                {
                    // A new row starts at every even index, so five items give rows of 2, 2 and 1
                    // items. The lone last item still takes only half the width, because its row's
                    // WeightSum stays 2.
                    if (i % ColumnCount == 0)
                    {
                        row = new LinearLayout(Context) { Orientation = Orientation.Horizontal, WeightSum = ColumnCount };
                        AddView(row);
                    }

                    row.AddView(_gridItems[i], new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1));
                }
            }
        }
    }
}
