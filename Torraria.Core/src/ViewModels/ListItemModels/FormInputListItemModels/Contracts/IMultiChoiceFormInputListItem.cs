/*
 * Multiple-choice form field with read-only string Options, a settable double-keyed option map,
 * default and selected values, and an async command.
 */
using System.Collections.Generic;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts
{
    public interface IMultiChoiceFormInputListItem : IFormInputListItem
    {
        IList<string> Options { get; }
        IDictionary<double, string> KeyValueOptions { get; set; }
        string DefaultOption { get; set; }
        double SelectedKey { get; set; }
        string SelectedOption { get; set; }
        IMvxAsyncCommand SetMultipleTextValueCommand { get; set; }
    }
}
