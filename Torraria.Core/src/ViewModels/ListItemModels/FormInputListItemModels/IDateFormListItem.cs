/*
 * Describes a form row holding a date, a latest and a start date, a hint, and which picker style
 * to show.
 */
using System;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Enums;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    /// <summary>
    /// Has the same members as IDateFormInputListItem.
    /// </summary>
    public interface IDateFormListItem : IFormInputListItem
    {
        DateTime Date { get; set; }

        DateTime MaxDate { get; set; }

        DateTime StartDate { get; set; }

        string Hint { get; set; }

        /// <summary>
        /// Spinner has the same value as Wheels, so both names pick scroll wheels.
        /// </summary>
        DatePickerStyleTypes DatePickerStyleType { get; set; }
    }
}
