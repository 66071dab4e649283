/*
 * Contract for one configurable custom report section. It has read-only descriptive text and
 * flags, a ReportSectionType tag, and a settable integer Position with its read-only PositionText
 * and a settable change command.
 */
using Torraria.Dto.CarReports;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts
{
    public interface ICustomReportSectionListItemModel : ICustomReportListItemModel
    {
        ReportSectionType SectionType { get; }
        string Title { get; }
        string SubTitle { get; }
        string Description { get; }
        bool IsNew { get; }
        bool IsPremium { get; }
        int Position { get; set; }
        string PositionText { get; }
        IMvxAsyncCommand ChangePositionCommand { get; set; }
        bool IsIncludedSection { get; }
    }
}
