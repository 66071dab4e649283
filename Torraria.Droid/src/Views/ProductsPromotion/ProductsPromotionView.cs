/*
 * Holds a single GridView and fills it with one ProductPromotionListItemCell per model whenever
 * ProductPromotionListItemModels is set. The attribute set received at inflation is kept. It is
 * reused for the grid and for every cell. Both are created with the activity from
 * CrossCurrentActivity rather than the context passed to the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Torraria.Core.Features.ProductsPromotion.ViewModels;
using Torraria.Droid.Features.Common.Views;
using Plugin.CurrentActivity;

namespace Torraria.Droid.Views.ProductsPromotion
{
    public sealed class ProductsPromotionView : Android.Widget.LinearLayout
    {
        #region Private Properties

        private readonly IAttributeSet _attrs;
        private readonly GridView _gridView;
        private List<IProductPromotionListItemModel> _productPromotionListItemModels;

        #endregion

        #region Constructors

        public ProductsPromotionView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _attrs = attrs;
            // This GridView comes from the common views namespace and takes its items through
            // GridItems.
            _gridView = new GridView(CrossCurrentActivity.Current.Activity, _attrs);
            AddView(_gridView);
        }

        #endregion

        #region Public Properties

        public List<IProductPromotionListItemModel> ProductPromotionListItemModels
        {
            get => _productPromotionListItemModels;
            set
            {
                _productPromotionListItemModels = value;
                SetProductPromotionCells();
            }
        }

        #endregion

        #region Private Methods

        private void SetProductPromotionCells()
        {
            // A null model list becomes an empty list, so the grid is cleared rather than left
            // holding stale cells.
            var items = ProductPromotionListItemModels?.Select(p => new ProductPromotionListItemCell(CrossCurrentActivity.Current.Activity, _attrs, p)).OfType<Android.Views.View>().ToList()
                        ?? new List<Android.Views.View>();
            if (_gridView == null) return;
            // Every assignment replaces the grid's items with newly built cells; existing cells
            // are not reused.
            _gridView.GridItems = items;
        }

        #endregion
    }
}
