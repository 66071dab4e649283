/*
 * Carries one optional integer, NavigateToTab, which stays null unless a value is assigned.
 */
namespace Torraria.Core.ViewModels.CarReports
{
    public class CarReportViewModelResult
    {
        public int? NavigateToTab { get; set; }
    }
}
