/*
 * Extends the multiple-text-values cell with a string-to-string KeyValues map and a SelectedValue,
 * next to the inherited Keys and SelectedOption.
 */
using System.Collections.Generic;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionMultipleKeyValuesCell : ICarReportSectionMultipleTextValuesCell
    {
        IDictionary<string, string> KeyValues { get; set; }
        
        string SelectedValue { get; set; }
    }
}
