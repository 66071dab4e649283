/*
 * Form input row that offers several options, either as a plain list or keyed by double values,
 * and keeps the selected key and option along with a default option.
 */
using System.Collections.Generic;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    public interface IMultiChoiceFormInputListItem : IFormInputListItem
    {
        /// <summary>
        /// Options is get-only, while KeyValueOptions can be replaced as a whole.
        /// </summary>
        IList<string> Options { get; }

        IDictionary<double, string> KeyValueOptions { get; set; }

        string DefaultOption { get; set; }

        double SelectedKey { get; set; }

        string SelectedOption { get; set; }

        IMvxAsyncCommand SetMultipleTextValueCommand { get; set; }
    }
}
