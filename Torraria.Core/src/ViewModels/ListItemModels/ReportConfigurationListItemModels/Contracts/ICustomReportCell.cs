/*
 * Custom report row with a settable title, Selected flag and view command, plus a read-only Guid
 * and a read-only edit label.
 */
using System;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;


namespace Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels.Contracts
{
    public interface ICustomReportCell : IListItem
    {
        string Title { get; set; }
        bool Selected { get; set; }
        Guid Id { get; }
        IMvxAsyncCommand ViewReportCommand { get; set; }
        string EditLabel { get; }
    }
}
