/*
 * Expandable section view that builds its header and child cells from an IMyTorrariaSection
 * through MyTorrariaSectionCellFactory. After the header is built, it listens to the view model's
 * PropertyChanged and rebuilds the header, the child cells or the warning state, depending on
 * which property changed. Expansion changes update the header's expanded state and, when track is
 * true, are also reported back to the section. On detach it unsubscribes and drops its references
 * to the section and the attribute set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Droid.Views.MyTorraria.Cells;

namespace Torraria.Droid.Views.MyTorraria
{
    public class MyTorrariaSectionView : ExpandableCellView<IMyTorrariaSection>
    {
        private IMyTorrariaSection _myTorrariaSection;
        private IAttributeSet _attrs;

        private MyTorrariaSectionHeaderCell _torrariaSectionHeaderCell;

        public MyTorrariaSectionView(Context context, IAttributeSet attrs, IMyTorrariaSection myTorrariaSection) : base(context, attrs, myTorrariaSection)
        {
            _attrs = attrs;
            _myTorrariaSection = myTorrariaSection;

            CreateHeaderCell();

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ShowWarning(_myTorrariaSection.ShowWarning);
        }

        /// <summary>
        /// nameof yields only the property name, e.g. "HeaderCell", which is what PropertyName
        /// carries; changes to any other property are ignored.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_myTorrariaSection.HeaderCell))
            {
                CreateHeaderCell();
            }
            else if (e.PropertyName == nameof(_myTorrariaSection.SectionCells))
            {
                SetChildCells();
            }
            else if (e.PropertyName == nameof(_myTorrariaSection.ShowWarning))
            {
                ShowWarning(_myTorrariaSection.ShowWarning);
            }
        }

        private void CreateHeaderCell()
        {
            var headerCell = MyTorrariaSectionCellFactory.GetSectionCell(Context, _attrs, _myTorrariaSection.HeaderCell);

            SetHeaderCell(headerCell);

            // Only a MyTorrariaSectionHeaderCell can show the expanded state; for other header
            // types the previous reference is kept.
            if (headerCell is MyTorrariaSectionHeaderCell myTorrariaSectionHeaderCell)
            {
                _torrariaSectionHeaderCell = myTorrariaSectionHeaderCell;
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when SectionCells is null; each cell is built
        /// fresh by the factory on every call.
        /// </summary>
        protected override List<View> GetChildViews() =>
            _myTorrariaSection.SectionCells?.Select(c => MyTorrariaSectionCellFactory.GetSectionCell(Context, _attrs, c)).ToList();

        protected override void SetIsExpanded(bool isExpanded, bool track)
        {
            // Stays null until a MyTorrariaSectionHeaderCell has been created; in that case only
            // the tracking step below runs.
            _torrariaSectionHeaderCell?.IsExpanded(isExpanded);

            if (track)
            {
                _myTorrariaSection.TrackSectionExpansion(isExpanded);
            }
        }

        protected override void OnDetachedFromWindow()
        {
            if (ViewModel != null)
            {
                try
                {
                    // Unsubscribing before _myTorrariaSection is cleared below keeps the handler,
                    // which dereferences that field, from running on a later change.
                    ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                }
                catch (Exception)
                {
                    // ignore
                }
            }

            _myTorrariaSection = null;
            _attrs = null;
            base.OnDetachedFromWindow();
        }
    }
}
