/*
 * Report type option row with a settable type string, title, subtitle, IsSelected flag, and an
 * Icon from Domain.Models.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels.Contracts
{
    public interface IReportTypeCell : IListItem
    {
        string ReportType { get; set; }
        string Title { get; set; }
        string SubTitle { get; set; }
        bool IsSelected { get; set; }
        Domain.Models.Icon Icon { get; set; }
    }
}
