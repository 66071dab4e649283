using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels.Contracts
{
    /// <summary>
    /// Button row that starts a new custom report.
    /// </summary>
    public interface INewCustomReportCell : IButtonCell
    {
    }
}
