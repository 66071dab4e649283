/*
 * Custom report header row with settable title, clear-button text and an async clear command. It
 * inherits the PositionEditable flag.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts
{
    public interface ICustomReportHeaderListItemModel : ICustomReportListItemModel
    {
        string Title { get; set; }
        string ClearButtontext { get; set; }
        IMvxAsyncCommand ClearCommand { get; set; }
    }
}
