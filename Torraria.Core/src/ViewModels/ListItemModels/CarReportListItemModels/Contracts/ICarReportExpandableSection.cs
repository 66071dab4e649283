/*
 * Describes a car report section made of a settable list of cells, a title, a description and a
 * preview cell, with flags for pre-expanding, expanding, dismissing and editing. SetSubTitle and
 * TrackSectionExpansion both take an isExpanded flag rather than reading one from the section. The
 * dismiss and edit commands have setters, so the owner of the section can assign them.
 */
using System.Collections.Generic;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportExpandableSection : ICarReportSection
    {
        IList<ICarReportSectionCell> SectionCells { get; set; }

        string Title { get; set; }

        string Description { get; set; }

        ICarReportSectionCell CarReportPreviewCell { get; set; }

        void SetSubTitle(bool isExpanded);

        bool PreExpand { get; set; }

        bool IsExpandable { get; set; }

        bool IsDismissable { get; }

        IMvxAsyncCommand DismissCommand { get; set; }

        void TrackSectionExpansion(bool isExpanded);

        string EditLabel { get; }

        IMvxAsyncCommand EditSectionCommand { get; set; }

        bool IsEditable { get; set; }
    }
}
