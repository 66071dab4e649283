/*
 * A report cell offering a string array of keys, a SelectedOption, an async command that sets the
 * value, and a list of listeners.
 */
using System.Collections.Generic;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionMultipleTextValuesCell : ICarReportSectionCell
    {
        string[] Keys { get; set; }
        
        string SelectedOption { get; set; }

        IMvxAsyncCommand SetMultipleTextValueCommand { get; set; }

        /// <summary>
        /// The type is the concrete List with a setter, so callers can add listeners to it or
        /// replace the list outright.
        /// </summary>
        List<ICarReportSectionMultipleTextValuesCellListener> Listeners { get; set; }
    }
}
