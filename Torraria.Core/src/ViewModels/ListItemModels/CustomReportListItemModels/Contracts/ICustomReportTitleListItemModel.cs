/*
 * Title row contract for a custom report, with read-only labels and hint, plus settable title text
 * and default-report flag.
 */
namespace Torraria.Core.ViewModels.ListItemModels.CustomReportListItemModels.Contracts
{
    public interface ICustomReportTitleListItemModel : ICustomReportListItemModel
    {
        string TitleLabel { get; }
        string Title { get; set; }
        string TitleHint { get; }
        string SetAsDefaultReportLabel { get; }
        bool SetAsDefaultReport { get; set; }
    }
}
