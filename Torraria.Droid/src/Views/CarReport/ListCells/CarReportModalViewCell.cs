/*
 * A relative layout that inflates a modal cell layout into itself and fills its inner list with
 * views built by the car report cell factory, one per section cell model. The attribute set given
 * at construction is passed to every child the factory creates, and the list is rebuilt only when
 * a different list instance arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Views.CarReport.Cells;
using FFImageLoading;
using FFImageLoading.Views;

namespace Torraria.Droid.Views.CarReport.ListCells
{
    public class CarReportModalViewCell : RelativeLayout
    {
        /// <summary>
        /// Stays null when the view is built without attributes, in which case the factory receives
        /// null.
        /// </summary>
        private IAttributeSet _attrs;
        private IList<ICarReportSectionCell> _children;

        public CarReportModalViewCell(Context context) : base(context)
        {
            Initialize();
        }

        public CarReportModalViewCell(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _attrs = attrs;
            Initialize();
        }

        public CarReportModalViewCell(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            _attrs = attrs;
            Initialize();
        }

        public CarReportModalViewCell(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            _attrs = attrs;
            Initialize();
        }

        protected CarReportModalViewCell(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        private void Initialize()
        {
            var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.view_car_report_modal_cell, this);
        }

        public void SetCells(IList<ICarReportSectionCell> children)
        {
            // Only reference identity is compared, so passing the same list again, even after its
            // contents changed, redraws nothing; a first call with null also returns here.
            if (_children == children) return;
            _children = children;
            var modalViewChildren = FindViewById<LinearLayout>(Resource.Id.viewCarReportModalChildren);
            modalViewChildren.RemoveAllViews();

            // Select is lazy, so the factory runs inside the loop below, after the old child views
            // have been removed.
            var childViews = children.Select(c => CarReportCellFactory.GetCarReportCellView(Context, _attrs, c));

            foreach (var childView in childViews)
            {
                modalViewChildren.AddView(childView);
            }
        }

        protected override void Dispose(bool disposing)
        {
            _children = null;
            base.Dispose(disposing);
        }
    }
}
