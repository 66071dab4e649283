/*
 * Form input row for choosing a date, with a latest allowed date, a start date, a hint and a
 * picker style.
 */
using System;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Enums;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    public interface IDateFormInputListItem : IFormInputListItem
    {
        DateTime Date { get; set; }

        DateTime MaxDate { get; set; }

        DateTime StartDate { get; set; }

        string Hint { get; set; }

        DatePickerStyleTypes DatePickerStyleType { get; set; }
    }
}
