/*
 * Date form input contract with a settable selected date, upper bound, start date and hint text.
 */
using System;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts
{
    public interface IDateFormInputListItem : IFormInputListItem
    {
        DateTime Date { get; set; }
        DateTime MaxDate { get; set; }
        DateTime StartDate { get; set; }
        string Hint { get; set; }
    }
}
