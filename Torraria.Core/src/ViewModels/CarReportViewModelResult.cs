/*
 * Result that holds an optional tab index, which is null when none is set.
 */
namespace Torraria.Core.ViewModels
{
    public class CarReportViewModelResult
    {
        public int? NavigateToTab { get; set; }
    }
}
