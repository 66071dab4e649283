using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// Base of the expandable sections: a header cell that toggles the section when tapped, the
    /// child cells below it (built the first time the section expands) and a warning icon. A
    /// subclass supplies the child views and shows the expanded state on its header.
    /// </summary>
    public abstract class ExpandableCellView<T> : MvxView<T>
    {
        private readonly FrameLayout _headerContainer;
        private readonly LinearLayout _childCellsLayout;
        private readonly ImageView _warningIcon;
        private bool _isExpanded;
        private bool _childCellsSet;

        protected ExpandableCellView(Context context, IAttributeSet attrs, T viewModel)
            : base(context, attrs, Resource.Layout.cell_expandable, viewModel)
        {
            _headerContainer = FindViewById<FrameLayout>(Resource.Id.headerContainerLayout);
            _warningIcon = FindViewById<ImageView>(Resource.Id.warningIcon);
            _childCellsLayout = FindViewById<LinearLayout>(Resource.Id.cellsContainer);

            _warningIcon.SetImageResource(Resource.Drawable.ic_warning);
            _childCellsLayout.Visibility = ViewStates.Gone;
            _headerContainer.Click += ToggleExpand;
        }

        /// <summary>
        /// The views of the child cells, in order; null gives no children.
        /// </summary>
        protected abstract List<View> GetChildViews();

        /// <summary>
        /// Shows the expanded state; track is true only for a tap by the user.
        /// </summary>
        protected abstract void SetIsExpanded(bool isExpanded, bool track);

        protected void SetHeaderCell(View headerCell)
        {
            _headerContainer.RemoveAllViews();
            _headerContainer.AddView(headerCell);
        }

        /// <summary>
        /// Builds the child cells again from GetChildViews.
        /// </summary>
        protected void SetChildCells()
        {
            _childCellsSet = true;
            _childCellsLayout.RemoveAllViews();
            foreach (var childView in GetChildViews() ?? new List<View>())
            {
                _childCellsLayout.AddView(childView);
            }
        }

        protected void ShowWarning(bool showWarning)
        {
            _warningIcon.Visibility = showWarning ? ViewStates.Visible : ViewStates.Gone;
        }

        private void ToggleExpand(object sender, EventArgs e)
        {
            _isExpanded = !_isExpanded;
            if (_isExpanded && !_childCellsSet)
            {
                SetChildCells();
            }

            _childCellsLayout.Visibility = _isExpanded ? ViewStates.Visible : ViewStates.Gone;
            SetIsExpanded(_isExpanded, true);
        }
    }
}
