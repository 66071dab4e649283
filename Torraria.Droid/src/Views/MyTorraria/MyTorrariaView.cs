/*
 * Hosts a vertical LinearLayout of section views built from the MyTorrariaSections collection.
 * Every constructor and every assignment to the property runs Initialize, which removes all
 * children and reapplies the vertical orientation and a new layout transition. The setter then
 * adds one child view per section, choosing the view type from the section's runtime type. The
 * stored attribute set is passed on to each child view it creates.
 */
using System.Collections.Generic;
using Android.Animation;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Droid.Views.CarReport;
using Torraria.Droid.Views.MyTorraria.Cells;

namespace Torraria.Droid.Views.MyTorraria
{
    /// <summary>
    /// Vertical list of section views rebuilt from scratch each time MyTorrariaSections is
    /// assigned; sections are not diffed or reused.
    /// </summary>
    public class MyTorrariaView : LinearLayout
    {
        private readonly IAttributeSet _attrs;
        private IEnumerable<IMyTorrariaSection> _myTorrariaSections;

        public MyTorrariaView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _attrs = attrs;

            Initialize();
        }

        public MyTorrariaView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            _attrs = attrs;

            Initialize();
        }

        public MyTorrariaView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            _attrs = attrs;

            Initialize();
        }

        public IEnumerable<IMyTorrariaSection> MyTorrariaSections
        {
            get => _myTorrariaSections;
            set
            {
                // Assigning null clears all children and leaves the view empty, because
                // SetUpSections returns early.
                _myTorrariaSections = value;
                Initialize();
                SetUpSections();
            }
        }

        private void Initialize()
        {
            RemoveAllViews();
            SetMainLinearLayout();
        }

        private void SetMainLinearLayout()
        {
            Orientation = Orientation.Vertical;
            // A new LayoutTransition replaces the previous one on each Initialize. Android leaves
            // the Changing type disabled by default, so it is enabled here to animate size changes
            // of the child views.
            LayoutTransition = new LayoutTransition();
            LayoutTransition.EnableTransitionType(LayoutTransitionType.Changing);
        }

        private void SetUpSections()
        {
            if (MyTorrariaSections == null)
            {
                return;
            }

            foreach (var myTorrariaSection in MyTorrariaSections)
            {
                // Null elements match neither type pattern and are skipped; every non-null element
                // matches at least the IMyTorrariaSection case.
                switch (myTorrariaSection)
                {
                    // Order matters: the car report case must come before the general section
                    // case, since a car report section also matches IMyTorrariaSection.
                    case ICarReportExpandableSection carReportExpandableSection:
                        AddView(new CarReportSectionView(Context, _attrs, carReportExpandableSection));
                        break;
                    case IMyTorrariaSection section:
                        AddView(new MyTorrariaSectionView(Context, _attrs, section));
                        break;
                }
            }
        }
    }
}
