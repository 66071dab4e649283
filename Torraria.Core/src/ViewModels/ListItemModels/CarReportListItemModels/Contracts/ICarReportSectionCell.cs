/*
 * Base contract for report section cells, which notify property changes and are also IListItems.
 * Each cell carries leading and trailing icons, a section title and label, a cell type, premium
 * and lock flags, section types, and commands for the locked and description dialogs. It also
 * holds its Position and the SectionCellCount of its section. UpdateData accepts another
 * ICarReportSectionCell as its source.
 */
using Torraria.Dto;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Services.Contracts;
using Torraria.Dto.CarReports;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionCell : IMvxNotifyPropertyChanged, IListItem
    {
        TorrariaIcon LeadingIcon { get; set; }

        TorrariaIcon TrailingIcon { get; set; }

        string SectionTitle { get; set; }

        string Label { get; set; }

        CarReportCellType CarReportCellType { get; set; }

        string DefaultDisplayValue { get; }

        bool IsInPremiumReport { get; set; }

        bool IsPremiumContent { get; set; }

        /// <summary>
        /// ContentLocked is set separately from IsPremiumContent and IsInPremiumReport, so the
        /// three flags do not constrain one another through this contract.
        /// </summary>
        bool ContentLocked { get; set; }

        CarReportSectionType CarReportSectionType { get; set; }

        ReportSectionType ReportSectionType { get; set; }

        IMvxAsyncCommand CellLockedDialogCommand { get; set; }

        IMvxAsyncCommand DescriptionDialogCommand { get; set; }

        void UpdateData(ICarReportSectionCell carReportSectionCell);

        /// <summary>
        /// Get-only, unlike the settable Position and SectionCellCount, so callers cannot set it
        /// through this contract.
        /// </summary>
        bool IsFirstPositionInSection { get; }

        string Description { get; set; }

        bool ShowInfoIcon { get; set; }

        Car Car { get; }

        int Position { get; set; }

        int SectionCellCount { get; set; }
    }
}
