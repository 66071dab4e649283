/*
 * Button cell with no members of its own; the base takes the button text and the command run on
 * click.
 */
using Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels
{
    public class NewCustomReportCell : ButtonListItemModel, INewCustomReportCell
    {
        public NewCustomReportCell(string buttonText, IMvxAsyncCommand buttonClickCommand) : base(buttonText, buttonClickCommand)
        {
        }
    }
}
